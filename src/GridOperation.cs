/*
 * Kinds of sequence-grid change: insert, add, three field edits, delete.
 */
namespace VC3PLUS
{
    public enum GridOperation
    {
        GridInsert,
        GridAdd,
        GridEditValve,
        GridEditPeriod,
        GridEditTrigger,
        GridDelete

    }
}
