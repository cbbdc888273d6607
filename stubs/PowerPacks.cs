/*
 * Stand-in for Visual Basic Power Packs, which is not on this machine: the one type that a field
 * of Form1 names.
 */
namespace Microsoft.VisualBasic.PowerPacks
{
    /// <summary>Holds line and shape drawings in the real library; here an empty control.</summary>
    public class ShapeContainer : System.Windows.Forms.Control
    {
    }
}
