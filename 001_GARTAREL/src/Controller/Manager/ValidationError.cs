/*
 * Lists validation failures as enum values, numbered zero through seven in declaration order.
 */
namespace GARTAREL.Controller.Manager
{
    public enum ValidationError
    {
        InvalidProfileName,
        InvalidContactName,
        InvalidContactAddress,
        InvalidContactGroup,
        InvalidRingtoneFile,
        CheckFieldsValues,
        FillRequiredFields,
        ContactGroupNameAlreadyExist
    }
}
