/*
 * Translates values both ways between the model's DataObject records and Grasshopper goo.
 * DataObjectToGoo switches on the record's Type tag. Primitives and most geometry get an empty goo
 * that one shared CastFrom call then fills. Line, polyline, rectangle, box, dimension, tag, Arrow2
 * and legend records go whole to dedicated converters. GooToDataObject runs the other way through
 * an ordered chain of type tests, where the first match wins, and the export target decides
 * whether curves, surfaces, breps, meshes and SubD leave as raw Rhino JSON or as model geometry.
 * The private helpers copy augment metadata (id, key, layers, shadow flags, visibility, matrix,
 * material) across in both directions.
 */
using Grasshopper.Kernel.Types;
using log4net;
using Quariro.Net.GH.Types;
using Quariro.Net.GH.Types.Augment;
using Quariro.Net.Model.Geometry;
using Quariro.Net.Model.Geometry.Abstractions;
using Quariro.Net.Model.Services;
using Quariro.Net.Model.Structures;
using Quariro.Net.GH.Convert.Converters;
using System;
using System.Reflection;

namespace Quariro.Net.GH.Convert
{
    /// <summary>
    /// Besides the logger, its only state is the four converters set at construction. Box, arc,
    /// circle and line-dimension conversions go through static calls, and the angular-dimension,
    /// tag, arrow and legend converters are created fresh on each call.
    /// </summary>
    public class GrasshopperGooConverter : IGrasshopperGooConverter
    {
        /// <summary>
        /// Logger named after the declaring class, found by reflection on the running member; in
        /// this class it writes only the debug trace at the start of GooToDataObject.
        /// </summary>
        readonly log4net.ILog logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Used only on export, for surfaces and breps, both as model geometry and as Rhino JSON.
        /// </summary>
        private readonly IBrepConverter _brepConverter;
        /// <summary>
        /// Used in both directions: Line records to goo, and GH_Line back to records.
        /// </summary>
        private readonly ILineConverter _lineConverter;
        /// <summary>
        /// Takes Polyline records on import and, on External export, curves whose value is a
        /// PolylineCurve.
        /// </summary>
        private readonly IPolylineConverter _polylineConverter;
        /// <summary>
        /// Used in both directions for Rectangle records and GH_Rectangle goo.
        /// </summary>
        private readonly IRectangleConverter _rectangleConverter;

        /// <summary>
        /// Default wiring: builds a new Augmenter and RhinoJsonConverter and passes them on through
        /// the middle constructor.
        /// </summary>
        public GrasshopperGooConverter() : this( new Augmenter(), new RhinoJsonConverter())
        {

        }


        /// <summary>
        /// Builds the four concrete converters so they all share the one augmenter; only the brep
        /// converter also receives the Rhino JSON converter.
        /// </summary>
        public GrasshopperGooConverter(IAugmenter augmenter, IRhinoJsonConverter rhinoJsonConverter) : this(
                new BrepConverter(augmenter, rhinoJsonConverter),
                new LineConverter(augmenter),
                new PolylineConverter(augmenter),
                new RectangleConverter(augmenter)
            )
        {
           
        }

        /// <summary>
        /// Stores the converters as given, with no null checks, so a null one fails only when a
        /// value of its kind is converted.
        /// </summary>
        public GrasshopperGooConverter( IBrepConverter brepConverter, ILineConverter lineConverter, IPolylineConverter polylineConverter, IRectangleConverter rectangleConverter)
        {
            _brepConverter = brepConverter;
            _lineConverter = lineConverter;
            _polylineConverter = polylineConverter;
            _rectangleConverter = rectangleConverter;
        }

        /// <summary>
        /// Turns one DataObject into goo. Returns null for Null, hands line, polyline, box,
        /// rectangle, dimension, tag, arrow and legend types to their own converters, and throws
        /// GrasshopperTypeError for any type without a case.
        /// </summary>
        public IGH_Goo DataObjectToGoo(DataObject dataObject)
        {
            // Assigned by every case that breaks out of the switch; cases that return early never
            // reach the shared cast and its error check below.
            IGH_Goo goo;
            // Stays null for primitives, so the final cast reads dataObject.Data; geometry cases
            // set it to the imported Rhino geometry, and the Arrow, Text3D, Sprite and Asset cases
            // set it to Data itself.
            object obj = null;
            
            switch (dataObject.Type)
            {
                case DataObjectType.Null:
                    return null;
                case DataObjectType.Boolean:
                    goo =  new GH_Boolean();
                    break;
                case DataObjectType.String:
                    goo =  new GH_String();
                    break;
                case DataObjectType.Double:
                    goo =  new GH_Number();
                    break;
                case DataObjectType.Integer:
                    goo =  new GH_Integer();
                    break;
                case DataObjectType.Point3D:
                    // Two steps for each geometry case: augment metadata is first copied from the
                    // model object onto the empty goo, and the geometry itself arrives later
                    // through CastFrom with the imported value.
                    goo = IGenericObjectToAugmentIGH_Goo(new AugmentedPointGoo(),dataObject.Data);
                    obj = RhinoTypeConverter.ImportGeometry(dataObject.Data);
                    break;
                // Line, Polyline, Box, Rectangle and the dimension, tag, Arrow2 and Legend cases
                // return their converter's result directly and skip the shared cast check.
                case DataObjectType.Line:
                    return _lineConverter.ToGrasshopper(dataObject);
                case DataObjectType.NURBSCurve:
                    goo = IGenericObjectToAugmentIGH_Goo(new AugmentedCurveGoo(),dataObject.Data);
                    obj = RhinoTypeConverter.ImportGeometry(dataObject.Data);
                    break;
                case DataObjectType.NURBSSurface:
                    goo = IGenericObjectToAugmentIGH_Goo(new AugmentedSurfaceGoo(),dataObject.Data);
                    obj = RhinoTypeConverter.ImportGeometry(dataObject.Data);
                    break;
                case DataObjectType.Brep:
                    goo = IGenericObjectToAugmentIGH_Goo(new AugmentedBrepGoo(),dataObject.Data);
                    obj = RhinoTypeConverter.ImportGeometry(dataObject.Data);
                    break;
                case DataObjectType.Mesh:
                    goo = IGenericObjectToAugmentIGH_Goo(new AugmentedMeshGoo(),dataObject.Data);
                    obj = RhinoTypeConverter.ImportGeometry(dataObject.Data);
                    break;
                case DataObjectType.Polyline:
                    return _polylineConverter.ToGrasshopper(dataObject);
                case DataObjectType.Box:
                    return Converters.BoxConverter.ToGrasshopper(dataObject);
                case DataObjectType.Rectangle:
                    return  _rectangleConverter.ToGrasshopper(dataObject);
                case DataObjectType.RhinoJson:
                    // RhinoJson carries the real geometry kind in its own Type, which picks
                    // the goo class; any other payload under this tag cannot be imported.
                    if (dataObject.Data is  RhinoJsonData rhinoJsonData)
                    {
                        // ResolveGeometricGoo throws NotImplementedException rather than
                        // GrasshopperTypeError when the inner Type is not one of its five geometry
                        // kinds; the plain goo it returns gets no augment metadata.
                        goo = ResolveGeometricGoo(rhinoJsonData.Type);
                        // Imports from the typed wrapper held in Data, not from the outer record.
                        obj = RhinoTypeConverter.ImportGeometry(rhinoJsonData);
                    }
                    else
                    {
                            throw new GrasshopperTypeError(dataObject, "Notimplemented");
                    }
                    break;
                case DataObjectType.JsonObject:
                    goo = new JSONObjectGoo();
                    // JSON goo casts from the DataObject's Data, and its cast result is not checked.
                    goo.CastFrom(dataObject.Data);
                    return goo;
                case DataObjectType.JsonArray:
                    goo = new JSONArrayGoo();
                    goo.CastFrom(dataObject.Data);
                    return goo;
                 // DimensionConverter is called statically, while the angular, tag, arrow and
                 // legend converters are created anew for each record.
                 case DataObjectType.DimensionLine:
                    return DimensionConverter.ToGrasshopper(dataObject);
 
                 case DataObjectType.DimensionAngular:
                    return new DimensionAngularConverter().ToGrasshopper(dataObject);
                case DataObjectType.Tag:
                    return new  TagConverter().ToGrasshopper(dataObject);

                case DataObjectType.Arrow2:
                    return new ArrowConverter().ToGrasshopper(dataObject);
                case DataObjectType.Legend:
                        return new LegendConverter().ToGrasshopper(dataObject);

                // Arrow, unlike Arrow2, keeps the model object itself as the cast source, so
                // ArrowDataGoo is filled straight from the record's data; Text3D, Sprite and Asset
                // follow the same pattern.
                case DataObjectType.Arrow:
                    goo = IGenericObjectToAugmentIGH_Goo(new ArrowDataGoo(),dataObject.Data);
                    obj = dataObject.Data;
                    break;
                case DataObjectType.Text3D:
                    goo = IGenericObjectToAugmentIGH_Goo(new Text3DDataGoo(),dataObject.Data);
                    obj = dataObject.Data;
                    break;
                case DataObjectType.Sprite:
                    goo = IGenericObjectToAugmentIGH_Goo(new SpriteDataGoo(),dataObject.Data);
                    obj = dataObject.Data;
                    break;
                case DataObjectType.Asset:
                    goo = IGenericObjectToAugmentIGH_Goo(new AssetDataGoo(),dataObject.Data);
                    obj = dataObject.Data;
                    break;

                // Any tag without a case is rejected here, including a top-level SubD record.
                default:
                    throw new GrasshopperTypeError(dataObject, "Notimplemented");
            }
            // A null import result falls back to Data. Example: a Point3D record casts from the
            // imported Rhino point, while a Boolean record casts from its raw Data value.
            if (!(goo.CastFrom(obj ?? dataObject.Data)))
            {
                // When Data is null the message reads "Invalid cast from null"; otherwise it names
                // the runtime type of Data.
                throw new GrasshopperTypeError(dataObject, String.Format("Invalid cast from {0}",dataObject.Data?.GetType().ToString() ?? "null"));
            }
            return goo;
        }

        /// <summary>
        /// Turns goo into a DataObject. Only External yields the model's own geometry form; other
        /// targets get raw geometry JSON for curves, meshes, surfaces and breps. Null goo maps to a
        /// Null DataObject, and unknown goo throws GrasshopperTypeError.
        /// </summary>
        public DataObject GooToDataObject(IGH_Goo goo, ExportTarget target = ExportTarget.External)
        {

            // Null goo becomes an explicit Null record instead of an error.
            if (goo is null)
            {
                return new DataObject
                {
                    Type = DataObjectType.Null,
                    Data = null
                };
            }
            logger.Debug($"Parsing {goo.GetType()} using target {target} ..");

            //Checking if already cast.
            // Happens most likely if this function already have been called to properly handle object.
            if (goo is DataObjectGoo already)
            {
                // An invalid wrapper is reported as Null rather than passing on its stored value.
                if (!goo.IsValid)
                {
                    return new DataObject
                    {
                        Type = DataObjectType.Null
                    };
                }
                return already.Value;
            }

            // Lets any goo type that can cast itself to DataObjectGoo supply its own record, and a
            // successful cast skips every built-in type test below.
            if (goo.CastTo<DataObjectGoo>(out DataObjectGoo casted))
            {
                return casted.Value;
            }

            // Primitives
            
            if (goo is GH_Boolean boolGoo)
            {
                // Primitives carry their Value straight into Data, with no augment step.
                return new DataObject
                {
                    Type = DataObjectType.Boolean,
                    Data = boolGoo.Value
                };
            }

            if (goo is GH_String stringGoo)
            {
                return new DataObject
                {
                    Type = DataObjectType.String,
                    Data = stringGoo.Value
                };
            }

            if (goo is GH_Number numberGoo)
            {
                return new DataObject
                {
                    Type = DataObjectType.Double,
                    Data = numberGoo.Value
                };
            }

            if (goo is GH_Integer intGoo)
            {
                return new DataObject
                {
                    Type = DataObjectType.Integer,
                    Data =  intGoo.Value
                };
            }

            // Geometries

            if (goo is GH_Point pointGoo)
            {
                // The point is exported to model geometry and then stamped with the goo's augment
                // metadata if it has any; Data holds the object the helper returns.
                return new DataObject
                {
                    Type = DataObjectType.Point3D,
                    Data =  AugmentIGH_GooToGenericObject(pointGoo,  RhinoTypeConverter.ExportToQuariro(pointGoo.Value))
                };
            }
            // From here on the order of tests matters: the first match wins, so a goo matching
            // more than one test is handled by the earliest of them.
            if (goo is GH_Line lineGoo)
            {
                return _lineConverter.ToCaltalor(lineGoo);
            }
            // Tested ahead of GH_Box so that an AugmentedBoxGoo reaching this point uses this
            // overload of the box converter.
            if (goo is AugmentedBoxGoo caltalorBoxGoo)
            {
                return Converters.BoxConverter.ToCaltalor(caltalorBoxGoo);
            }
            if (goo is GH_Rectangle rectangleGoo)
            {
                return _rectangleConverter.ToCaltalor(rectangleGoo);
            }
            if (goo is GH_Box boxGoo)
            {
                return Converters.BoxConverter.ToCaltalor(boxGoo);
            }
            // Arcs go to their own converter before the general GH_Curve test.
            if (goo is GH_Arc arcGoo)
            {
                return Converters.ArcConverter.ToCaltalor(arcGoo);
            }
            if (goo is GH_Curve curveGoo)
            {
                // For non-External targets, polyline curves are also exported as generic curve JSON
                // and are not sent to the polyline converter.
                if (target != ExportTarget.External)
                {
                    // Non-External export wraps the curve as Rhino JSON tagged NURBSCurve, with no
                    // augment metadata attached.
                    return new DataObject
                        {
                            Type = DataObjectType.RhinoJson,
                            Data = new RhinoJsonData{
                                    Type = DataObjectType.NURBSCurve, 
                                    RawJson = RhinoTypeConverter.ExportToRhino(curveGoo.Value)
                                }
                        };
                }
                // A polyline curve gets its own model type; any other curve falls back to generic
                // NURBSCurve.
                if (curveGoo.Value is Rhino.Geometry.PolylineCurve)
                {
                    return  _polylineConverter.ToCaltalor(curveGoo);
                }
                // Example: with the External target, a curve whose value is a NurbsCurve ends here
                // as a NURBSCurve record, while a PolylineCurve has already been sent to the
                // polyline converter.
                return new DataObject
                        {
                            Type =DataObjectType.NURBSCurve,
                            Data =  AugmentIGH_GooToGenericObject(curveGoo,  RhinoTypeConverter.ExportToQuariro(curveGoo.Value))
                        };
            }

            if (goo is GH_Circle circleGoo)
            {
                return Converters.CircleConverter.ToCaltalor(circleGoo);
            }
            // Surfaces share the brep converter, taking raw Rhino export for non-External targets
            // and model geometry otherwise; breps below follow the same split.
            if (goo is GH_Surface surfaceGoo)
            {
                if (target != ExportTarget.External)
                {
                    return _brepConverter.ExportToRhino(surfaceGoo);
                }
                return _brepConverter.ToCaltalor(surfaceGoo);
            }
            if (goo is GH_Brep brepGoo)
            {
                if (target != ExportTarget.External)
                {
                    return _brepConverter.ExportToRhino(brepGoo);
                }
                return _brepConverter.ToCaltalor(brepGoo);
            }
            if (goo is GH_Mesh meshGoo)
            {
                if (target != ExportTarget.External)
                {
                    // As with curves, meshes leave as Rhino JSON without augment metadata for
                    // non-External targets.
                    return new DataObject
                        {
                            Type = DataObjectType.RhinoJson,
                            Data = new RhinoJsonData{
                                    Type = DataObjectType.Mesh, 
                                    RawJson = RhinoTypeConverter.ExportToRhino(meshGoo.Value)
                                }
                        };

                }
                return new DataObject
                    {
                        Type = DataObjectType.Mesh,
                        Data =  AugmentIGH_GooToGenericObject(meshGoo,  RhinoTypeConverter.ExportToQuariro(meshGoo.Value))
                    };
            }
            if (goo is GH_SubD subDGoo)
            {
                // SubD is exported only for Rhino7, the Rhino JSON target (Rhino and Revit). For every
                // other target it falls through each test below and ends in the Notimplemented error.
                if (target == ExportTarget.Rhino7)
                {
                    return new DataObject
                        {
                            Type = DataObjectType.RhinoJson,
                            Data = new RhinoJsonData{
                                    Type = DataObjectType.SubD, 
                                    RawJson = RhinoTypeConverter.ExportToRhino(subDGoo.Value)
                                }
                        };
                }              
            }
            // Two arrow goo types are accepted: ArrowGoo goes through ArrowConverter, while
            // ArrowDataGoo below is rebuilt field by field.
            if (goo is ArrowGoo specificArrowGoo)
            {
                var converter = new ArrowConverter();
                return converter.ToCaltalor(specificArrowGoo);
            }
            if (goo is ArrowDataGoo arrowGoo)
            {
                // A new ArrowData is built from color, direction, length and head length only,
                // then given the goo's augment metadata; no other field of the stored value is
                // carried into it.
                return new DataObject
                {
                    Type = DataObjectType.Arrow,
                    Data =  AugmentIGH_GooToGenericObject(arrowGoo,  new ArrowData(){
                        Color = arrowGoo.Value.Color,
                        Direction = arrowGoo.Value.Direction,
                        Length = arrowGoo.Value.Length,
                        HeadLength = arrowGoo.Value.HeadLength
                        })
                };
            }
            if (goo is Text3DDataGoo textGoo)
            {
                // Same rebuild for text: text, font, size and height are copied into a new
                // Text3DData before augmenting.
                return new DataObject
                {
                    Type = DataObjectType.Text3D,
                    Data =  AugmentIGH_GooToGenericObject(textGoo, new Text3DData(){
                        Text = textGoo.Value.Text, 
                        Font = textGoo.Value.Font, 
                        Size = textGoo.Value.Size, 
                        Height = textGoo.Value.Height
                    }
                    )
                };
            }
             if (goo is SpriteDataGoo spriteGoo)
            {
                return new DataObject
                {
                    Type = DataObjectType.Sprite,
                    Data =  AugmentIGH_GooToGenericObject(spriteGoo,  new SpriteData{
                       Center = spriteGoo.Value.Center,
                       Type = spriteGoo.Value.Type,
                       Data = spriteGoo.Value.Data
                    })
                };
            }
            // DimensionConverter is static here too, while the angular and tag converters are
            // created per call.
            if (goo is DimensionLineGoo dimensionGoo)
            {
                return Converters.DimensionConverter.ToCaltalor(dimensionGoo);
            }
            if (goo is DimensionAngularGoo dimensionAngleGoo)
            {
                var converter = new DimensionAngularConverter();
                return converter.ToCaltalor(dimensionAngleGoo);
            }
             if (goo is TagGoo tagGoo)
            {
                var converter = new TagConverter();
                return converter.ToCaltalor(tagGoo);
            }
            if (goo is AssetDataGoo assetGoo)
            {
                return new DataObject
                {
                    Type = DataObjectType.Asset,
                    Data =  AugmentIGH_GooToGenericObject(assetGoo,  new AssetData(){
                        Resource = assetGoo.Value.Resource
                        })
                };
            }
            if (goo is LegendGoo legendGoo)
            {
                return new LegendConverter().ToCaltalor(legendGoo);
            }
            // The JSON object value passes into Data unchanged.
            if (goo is JSONObjectGoo jsonGoo)
            {
                return new DataObject
                {
                    Type = DataObjectType.JsonObject,
                    Data = jsonGoo.Value
                };
            }

            // Unlike the other errors in this class, this GrasshopperTypeError carries the goo
            // rather than a DataObject.
            throw new GrasshopperTypeError(goo, "Notimplemented");
        }

        /// <summary>
        /// Maps the Type stored inside a RhinoJson record to an empty Grasshopper goo of the
        /// matching geometry kind, which DataObjectToGoo then fills by CastFrom. Only NURBSCurve,
        /// NURBSSurface, Brep, Mesh and SubD are known; any other value, Point3D for example,
        /// throws NotImplementedException naming the type.
        /// </summary>
        private IGH_GeometricGoo ResolveGeometricGoo(DataObjectType type)
        {
            switch(type)
            {
                 case DataObjectType.NURBSCurve:
                        return new GH_Curve();
                case DataObjectType.NURBSSurface:
                        return new GH_Surface();
                case DataObjectType.Brep:
                        return new GH_Brep();
                case DataObjectType.Mesh:
                        return new GH_Mesh();
                case DataObjectType.SubD:
                        return new GH_SubD();
                default:
                    throw new NotImplementedException($"Rhino type conversion for '{type}'");

            }
        }

        /// <summary>
        /// Copies augment metadata from the goo onto the exported model object and returns that
        /// same object. The geometry and material checks are independent, so a goo may supply
        /// either, both or neither, and when neither matches, data comes back untouched. Matrix is
        /// converted to model form and set only when the goo has one, so the object keeps its own
        /// matrix otherwise.
        /// </summary>
        private object AugmentIGH_GooToGenericObject(IGH_Goo goo, object data)
        {
            //Switch for Geometry Augment
            if (goo is IAugmentedGoo augmented
                    && data is IGenericObject genericObject)
            {
                genericObject.Id = augmented.Id;
                genericObject.Key = augmented.Key;
                genericObject.Layers = augmented.Layers;
                genericObject.ReceiveShadow = augmented.ReceiveShadow;
                genericObject.CastShadow = augmented.CastShadow;
                genericObject.Visible = augmented.Visible;
                if (augmented.Matrix is not null)
                {
                    genericObject.Matrix = RhinoTypeConverter.ToQuariroGeometry(augmented.Matrix);
                }
            }

            //Switch for Material Augment
            if (goo is IAugmentedMaterialGoo augmentedMaterial
                    && data is IGenericMaterialObject genericMaterialObject)
            {
                genericMaterialObject.Material = augmentedMaterial.Material;
            }


            return data;
        }

        /// <summary>
        /// Reverse of the helper above: copies metadata from a model object onto a goo and returns
        /// the same goo typed as T, so callers keep the concrete goo class and can assign the
        /// result directly.
        /// </summary>
        private T IGenericObjectToAugmentIGH_Goo<T>(T goo, object data) where T: IGH_Goo
        {
            //Switch for Geometry Augment
            if (goo is IAugmentedGoo augmented
                    && data is IGenericObject genericObject)
            {
                IGenericObjectToAugmentIGH_Goo(augmented, genericObject);
            }

            //Switch for Material Augment
            if (goo is IAugmentedMaterialGoo augmentedMaterial
                    && data is IGenericMaterialObject augmentedMaterialObject)
            {
                IGenericObjectToAugmentIGH_Goo(augmentedMaterial, augmentedMaterialObject);
            }
            

            return goo;
        }
        /// <summary>
        /// Matrix is converted with ToRhinoGeometry, the counterpart of the ToQuariroGeometry call
        /// used on export, and is left unset when the model object has none.
        /// </summary>
        private void IGenericObjectToAugmentIGH_Goo(IAugmentedGoo goo, IGenericObject obj)
        {
            goo.Id = obj.Id;
            goo.Key = obj.Key;
            goo.Layers = obj.Layers;
            goo.ReceiveShadow = obj.ReceiveShadow;
            goo.CastShadow = obj.CastShadow;
            goo.Visible = obj.Visible ;
            if (obj.Matrix is not null)
            {
                goo.Matrix = RhinoTypeConverter.ToRhinoGeometry(obj.Matrix);
            }
        }


        private void IGenericObjectToAugmentIGH_Goo(IAugmentedMaterialGoo goo, IGenericMaterialObject obj)
        {
            goo.Material = obj.Material;
        }
     }
}
