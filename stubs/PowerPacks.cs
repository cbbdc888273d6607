/*
 * Stand-in for Visual Basic Power Packs, which is not on this machine: the one type that a field
 * of Form1 names, and the namespace that Form1.Matrix.cs imports.
 */
namespace Microsoft.VisualBasic.PowerPacks
{
    /// <summary>Holds line and shape drawings in the real library; here an empty control.</summary>
    public class ShapeContainer : System.Windows.Forms.Control
    {
    }
}

namespace Microsoft.VisualBasic.PowerPacks.Printing.Compatibility.VB6
{
    /// <summary>Only so that the namespace exists; nothing uses it.</summary>
    internal static class Namespace
    {
    }
}
