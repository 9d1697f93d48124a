// Stands in for the declarations of the host's view, data object and preference type libraries
// that this part lacks. Guids marked "new" stand in for the host's; the others are those the
// part's files give.
using System.Collections;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.GDO
{
    [ComImport, Guid("7C3AFA52-10DF-404E-9859-57D73C6CA570")] // new
    public interface GRecordset { }
}

namespace Pelrenor.PelvoLio.PService
{
    [ComImport, Guid("FB9E27F1-DA30-4FE8-A38D-4FD7B5679012"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)] // new
    public interface DGMPreferenceSet { }
}

namespace Pelrenor.PelvoLio.PView
{
    [ComImport, Guid("364686D2-59CC-4678-A4D7-2C6062274031")] // new
    public interface AnimationProperty { }

    [ComImport, Guid("07FA131B-AC10-449E-A561-BDA5D48C3CA0")] // new
    public interface StyleFolder { }

    [ComImport, Guid("EEAF9C45-9A76-4A9E-B3D1-6947C9A2A1AC")] // new
    public interface IGMChangeCallback { }

    [ComImport, Guid("16DCDA55-8774-4728-9AA4-85AF1688F37B")] // new
    public interface _DGMBaseLegendEntry { }

    [ComImport, Guid("F994B9E1-FA81-4B1C-B63B-3B826C8CD0D7")] // new
    public interface IGMLegendEntries { }

    [ComImport, Guid("E0790FF7-105E-4C68-9873-722F29412FA2")] // new
    public interface DGMLocatedObjectsCollection
    {
        object Item(object index);
        void Add(object pObject);
        void Delete(object pObject);
        void Clear();
        bool IsMember(object pObject);
        IEnumerator GetEnumerator();
        int Count { get; }
        int MaxNumOfObjects { get; set; }
    }

    /// <summary>
    /// Declares no events in this stub. An interop-generated _Event interface declares one event
    /// for each method of its events interface, so here Legend, which inherits it, has no legend
    /// event to subscribe to.
    /// </summary>
    [ComVisible(false)]
    public interface _ILegendEvents_Event { }

    /// <summary>
    /// Empty in this stub, as above, so LegendEntries has no legend entry events to subscribe to.
    /// </summary>
    [ComVisible(false)]
    public interface IGMLegendEntryEvents_Event { }

    /// <summary>
    /// Empty in this stub, as above, so StyleDefinition has no style definition events to subscribe
    /// to.
    /// </summary>
    [ComVisible(false)]
    public interface _StyleDefinitionEvents_Event { }

    [ComImport, Guid("C5056D5E-E3AB-4360-B8DF-4144C3FEF3CF")] // new
    public interface _AnimationProperties { }

    [ComImport, Guid("96F8C220-6476-4326-9F9E-8C7827AB338B")] // new
    public interface _DGMAnyStyle : _DGMStyleBase { }

    [ComImport, Guid("61AC9F39-678A-49C9-823D-67AAFF3A1BC1")] // new
    public interface _DGMAreaStyle : _DGMStyleBase { }

    [ComImport, Guid("C5056D5E-E3AB-4360-B8DF-4144C3FEF3CF"), CoClass(typeof(AnimationPropertiesClass))] // new
    public interface AnimationProperties : _AnimationProperties { }

    [ComImport, Guid("96F8C220-6476-4326-9F9E-8C7827AB338B"), CoClass(typeof(AnyStyleClass))] // new
    public interface AnyStyle : _DGMAnyStyle { }

    [ComImport, Guid("61AC9F39-678A-49C9-823D-67AAFF3A1BC1"), CoClass(typeof(AreaStyleClass))] // new
    public interface AreaStyle : _DGMAreaStyle { }

    [ComImport, Guid("A3745381-E404-11CF-99AF-08003601E42C"), CoClass(typeof(BitmapStyleClass))]
    public interface BitmapStyle : _DGMBitmapStyle { }

    [ComImport, Guid("8BEF86E0-366F-11D0-A5F7-080036534602"), CoClass(typeof(ColorSchemeClass))]
    public interface ColorScheme : _DGMColorScheme { }

    [ComImport, Guid("2924A570-365A-11D0-A5F7-080036534602"), CoClass(typeof(ColorSchemesClass))]
    public interface ColorSchemes : _DGMColorSchemes { }

    [ComImport, Guid("C78A2621-9165-11CF-BED2-08003601E3E7"), CoClass(typeof(LegendClass))]
    public interface Legend : _DGMLegend, _ILegendEvents_Event { }

    [ComImport, Guid("45BC1730-92F0-11CF-BED2-08003601E3E7"), CoClass(typeof(LegendEntriesClass))]
    public interface LegendEntries : _DGMLegendEntries, IGMLegendEntryEvents_Event { }

    [ComImport, Guid("A11A41D3-2689-449C-941F-D6751B4538FC"), CoClass(typeof(LegendEntryClass))]
    public interface LegendEntry : _DGMLegendEntry { }

    [ComImport, Guid("AB4D9159-4BA9-495C-8C23-E3B3CA76F3B0"), CoClass(typeof(LegendServiceClass))]
    public interface LegendService : ILegendService { }

    [ComImport, Guid("440A15E1-BA5B-11CF-BEFF-08003601E3E7"), CoClass(typeof(LegendsClass))]
    public interface Legends : _DGMLegends { }

    [ComImport, Guid("228F0584-9EC6-11CF-9E47-08003601E012"), CoClass(typeof(LocatedObjectsCollectionClass))]
    public interface LocatedObjectsCollection : IGMLocatedObjectsCollection { }

    [ComImport, Guid("1FA37042-E0B5-11CF-99AE-08003601E42C"), CoClass(typeof(MultiStyleClass))]
    public interface MultiStyle : _DGMMultiStyle { }

    [ComImport, Guid("BAF575D2-352C-11D1-B322-08003604E802"), CoClass(typeof(PatternedAreaStyleClass))]
    public interface PatternedAreaStyle : _DGMPatternedAreaStyle { }

    [ComImport, Guid("BAF575D0-352C-11D1-B322-08003604E802"), CoClass(typeof(PatternedLinearStyleClass))]
    public interface PatternedLinearStyle : _DGMPatternedLinearStyle { }

    [ComImport, Guid("3FD99C45-1D62-11D0-99B7-08003601E42C"), CoClass(typeof(PointStyleClass))]
    public interface PointStyle : _DGMPointStyle { }

    [ComImport, Guid("8CBB17B2-4FB8-11D0-B2E7-08003604E802"), CoClass(typeof(PointSymbolStyleClass))]
    public interface PointSymbolStyle : _DGMPointSymbolStyle { }

    [ComImport, Guid("045A9173-7FE8-4F25-8A8A-3C15ACBB2300"), CoClass(typeof(PublishToCanvasServiceClass))]
    public interface PublishToCanvasService : IPublishToCanvasService { }

    [ComImport, Guid("69103C08-34E8-11D1-980C-0060972D9DB7"), CoClass(typeof(RecordLegendEntryClass))]
    public interface RecordLegendEntry : _DGMRecordLegendEntry { }

    [ComImport, Guid("69103C0B-34E8-11D1-980C-0060972D9DB7"), CoClass(typeof(RenderStyleServiceClass))]
    public interface RenderStyleService : _DGMRenderStyleService { }

    [ComImport, Guid("A3745383-E404-11CF-99AF-08003601E42C"), CoClass(typeof(SimpleDashedStyleClass))]
    public interface SimpleDashedStyle : _DGMSimpleDashedStyle { }

    [ComImport, Guid("F016B912-DE4D-11CF-99AE-08003601E42C"), CoClass(typeof(SimpleSolidFillClass))]
    public interface SimpleSolidFill : _DGMSimpleSolidFill { }

    [ComImport, Guid("BDBEFE92-D9BF-11CF-99AD-08003601E42C"), CoClass(typeof(SimpleSolidLineClass))]
    public interface SimpleSolidLine : _DGMSimpleSolidLine { }

    [ComImport, Guid("F8813D00-BFC2-4E85-87CD-42E26D5188B7"), CoClass(typeof(SimplifyClass))]
    public interface Simplify : ISimplify { }

    [ComImport, Guid("A3745387-E404-11CF-99AF-08003601E42C"), CoClass(typeof(StyleCreationDialogClass))]
    public interface StyleCreationDialog : _DGMStyleCreationDialog { }

    [ComImport, Guid("09713455-9D72-11D5-9283-0000E22B9EF0"), CoClass(typeof(StyleDefinitionClass))]
    public interface StyleDefinition : _StyleDefinition, _StyleDefinitionEvents_Event { }

    [ComImport, Guid("09713450-9D72-11D5-9283-0000E22B9EF0"), CoClass(typeof(StyleDefinitionsClass))]
    public interface StyleDefinitions : _StyleDefinitions { }
}
