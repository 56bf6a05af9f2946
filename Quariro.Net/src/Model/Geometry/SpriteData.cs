/*
 * Models a sprite as a 2D center plus a typed payload. The only handled payload kind is
 * SpriteTextData, which holds a label and background and text RGB triples. SpriteDataConverter
 * tells the JSON container converter which object to create for a given SpriteDataType. SpriteData
 * writes its payload as a FlatBuffers union (a type byte plus a table offset) alongside the center
 * vector and the inherited common and material parts.
 */
using Newtonsoft.Json;
using Quariro.Net.Model.Abstractions;
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Serialization;
using Quariro.Net.Serialization.Flatbuffers.Abstractions;
using Google.FlatBuffers;
using System;

namespace Quariro.Net.Model.Geometry
{
	public class SpriteTextData : IWrappedFlatbuffers<Serialization.Flatbuffers.SpriteTextData>
	{
		public string Label { get; set; }

		[JsonConverter(typeof(VectorConverter<(int,int,int), int>))]
		public (int, int, int) Background { get; set; }

		[JsonConverter(typeof(VectorConverter<(int, int, int), int>))]
		public (int, int, int) Color { get; set; }

		public void FromFlatbuffers(Serialization.Flatbuffers.SpriteTextData fbSpriteText)
		{
			Label = fbSpriteText.Label;
			// Each color reads entries 0 to 2 only, so the buffer vectors need at least three
			// values.
			Background = (fbSpriteText.Background(0), fbSpriteText.Background(1), fbSpriteText.Background(2));
			Color = (fbSpriteText.Color(0), fbSpriteText.Color(1), fbSpriteText.Color(2));
		}

		public Offset<Serialization.Flatbuffers.SpriteTextData> ToFlatbuffers(FlatBufferBuilder builder)
		{
			return Serialization.Flatbuffers.SpriteTextData.CreateSpriteTextData(builder,
				builder.CreateString(Label),
				Serialization.Flatbuffers.SpriteTextData.CreateBackgroundVector(builder, 
					new []{Background.Item1, Background.Item2, Background.Item3 }),
				Serialization.Flatbuffers.SpriteTextData.CreateColorVector(builder, 
					new []{Color.Item1, Color.Item2, Color.Item3}));
		}
	}

	public class SpriteDataConverter : ContainerConverter<SpriteDataType, SpriteData>
	{
		/// <summary>
		/// Returns a new SpriteTextData for text and null for every other type.
		/// </summary>
		protected override object ReadTarget(SpriteDataType type)
		{
			switch (type)
			{
				case SpriteDataType.text:
					return new SpriteTextData();
			}

			return null;
		}
	}

	[JsonConverter(typeof(SpriteDataConverter))]
	public class SpriteData : GenericMaterialObject, IContainer<SpriteDataType>, IWrappedFlatbuffers<Serialization.Flatbuffers.SpriteData>
	{
		public SpriteDataType Type { get; set; }

		[JsonConverter(typeof(VectorConverter<(double, double), double>))]
		public (double, double) Center { get; set; }

		public object Data { get; set; }

		public void FromFlatbuffers(Serialization.Flatbuffers.SpriteData fbSprite)
		{
			Type = (SpriteDataType)fbSprite.DataType;
			Center = (fbSprite.Center(0), fbSprite.Center(1));

			// SpriteTextData is the only payload decoded, so any union type other than NONE is
			// read as text.
			if (fbSprite.DataType != Serialization.Flatbuffers.SpriteDataType.NONE)
			{
				var textData = new SpriteTextData();
				textData.FromFlatbuffers(fbSprite.DataAsSpriteTextData());
				Data = textData;
			}
			
			if (fbSprite.GeometryCommon != null) 
				FromFlatbuffers(fbSprite.GeometryCommon.Value);
			if (fbSprite.WithMaterial != null) 
				FromFlatbuffers(fbSprite.WithMaterial.Value);

		}

		public Offset<Serialization.Flatbuffers.SpriteData> ToFlatbuffers(FlatBufferBuilder builder)
		{
			// Data must be null or a SpriteTextData, or the cast throws InvalidCastException; null
			// gives a zero union offset. The payload table is finished before the center vector
			// and the sprite table are built.
			return Serialization.Flatbuffers.SpriteData.CreateSpriteData(builder,
				(Serialization.Flatbuffers.SpriteDataType)(byte)Type,
				Data == null ? 0 : ((SpriteTextData)Data).ToFlatbuffers(builder).Value,
				Serialization.Flatbuffers.SpriteData.CreateCenterVector(builder, new []{Center.Item1, Center.Item2}),
				GeometryCommonToFlatbuffers(builder),
				WithMaterialToFlatbuffers(builder));
		}
	}
}
