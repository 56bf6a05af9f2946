/*
 * Converts one boundary-representation face between a model object and its FlatBuffers table.
 * FromFlatbuffers copies the index and trim flag, then rebuilds the surface and loops through
 * their own FromFlatbuffers. ToFlatbuffers serializes those children first and then writes the
 * face table with their offsets. Absent children stay null on read and are written as default
 * offsets.
 */
using Google.FlatBuffers;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quariro.Net.Model.Geometry.Internal
{
	public class BrepFaceData : IWrappedFlatbuffers<Serialization.Flatbuffers.BrepFaceData>
	{
		public int Index { get; set; }

		public NURBSSurfaceData UnderlyingSurface { get; set; }

		public bool IsTrimmed { get; set; }

		public LoopData OuterLoop { get; set; }

		/// <summary>
		/// Starts as an empty array, not null, so ToFlatbuffers can test Length directly. A buffer
		/// with no inner loops leaves the current array in place.
		/// </summary>
		public LoopData[] InnerLoops = new LoopData[0];

		public void FromFlatbuffers(Serialization.Flatbuffers.BrepFaceData fbBrepFace)
		{
			Index = fbBrepFace.Index;
			if (fbBrepFace.UnderlyingSurface != null)
			{
				var surf = new NURBSSurfaceData();
				surf.FromFlatbuffers(fbBrepFace.UnderlyingSurface.Value);
				UnderlyingSurface = surf;
			}

			IsTrimmed = fbBrepFace.IsTrimmed;
			if (fbBrepFace.OuterLoop != null)
			{
				var outerLoop = new LoopData();
				outerLoop.FromFlatbuffers(fbBrepFace.OuterLoop.Value);
				OuterLoop = outerLoop;
			}

			if (fbBrepFace.InnerLoopsLength > 0)
			{
				var innerLoops = new List<LoopData>();
				for (var i = 0; i < fbBrepFace.InnerLoopsLength; i++)
				{
					var innerLoop = new LoopData();
					innerLoop.FromFlatbuffers(fbBrepFace.InnerLoops(i).Value);
					innerLoops.Add(innerLoop);
				}

				InnerLoops = innerLoops.ToArray();
			}
		}

		/// <summary>
		/// All child offsets are produced while the arguments are evaluated, before
		/// CreateBrepFaceData opens the face table, as FlatBuffers requires.
		/// </summary>
		public Offset<Serialization.Flatbuffers.BrepFaceData> ToFlatbuffers(FlatBufferBuilder builder)
		{
			return Serialization.Flatbuffers.BrepFaceData.CreateBrepFaceData(builder,
				Index,
				UnderlyingSurface == null ? default : UnderlyingSurface.ToFlatbuffers(builder),
				IsTrimmed,
				OuterLoop == null ? default : OuterLoop.ToFlatbuffers(builder),
				InnerLoops.Length == 0 ? default : Serialization.Flatbuffers.BrepFaceData.CreateInnerLoopsVector(builder,
					InnerLoops.Select(loop => loop.ToFlatbuffers(builder)).ToArray()));
				
		}
	}
}
