/*
 * Immutable result of a create-or-edit item dialog: the item produced, the id of the item it
 * replaced (if any), and whether the user asked to create another one.
 */
using FM.Common.ClientServerApi;
using System;

namespace FM.Client.View.Presenters
{
    public class CreateOrEditItemResults
    {
        public CreateOrEditItemResults(VibItemInfoBase result,
                                       Guid? replacedVibId = null,
                                       Boolean createFurther = false)
        {
            Result = result;
            ReplacedId = replacedVibId;
            CreateFurther = createFurther;
        }

        public VibItemInfoBase Result { get; }

        public Guid? ReplacedId { get; }

        public Boolean CreateFurther { get; }
    }
}
