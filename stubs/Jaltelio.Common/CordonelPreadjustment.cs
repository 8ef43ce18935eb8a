// Stand-in for the maker's preadjustment UI library.
namespace Jaltelio.Common.Ui.CordonelPreadjustmentUi
{
    /// <summary>The steps of a temperature tool: what the user may do next.</summary>
    public enum ProgrammState
    {
        Start,
        Connected,
        RecordRuning,
        RecordStoped
    }
}
