/*
 * Frame codes, grouped by their own comments into columns, braces and rotated beams, with None as
 * the last value.
 */
namespace CORE.Library
{
    public enum FrameGrammarType
    {
        // Columns
        CL0,
        CL1,
        CL2,
        CL3,
        CL4,
        CL5,
        // braces
        BR,
        L0,
        L1,
        G0,
        G1,
        G2,
        G3,
        G4,
        G5,
        G6,
        G7,
        G8,
        B0,
        B1,
        B2,
        B3,
        B4,
        B5,
        // CP rotated beam
        C0,
        C1,
        C2,
        C3,
        None
    }
}
