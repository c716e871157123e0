/*
 * No member sets a value, so they take 0 to 16 in listed order. Inserting or reordering a member
 * shifts every later number.
 */
namespace PD2015.Enums
{
    public enum PdDesignerSetDataTypeValue
    {
        arrivalDate,
        assignedTo,
        creator,
        created,
        eventId,
        lastAction,
        lastActionDate,
        lastActionUser,
        priority,
        processId,
        queue,
        inbox,
        SourceQueue,
        SourceInbox,
        SourceUser,
        workItemId,
        workItemReferenceId
    }
}
