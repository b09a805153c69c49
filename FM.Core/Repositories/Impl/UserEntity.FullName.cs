namespace FM.Core.Repositories.Impl
{
    using System.Linq;

    using FM.Common.DataModel.MsgHead.V2006_05_24;

    /// <summary>
    /// The user's full name as the repositories show it (UserRepository.GetUserFullName): the name of
    /// the user's health care professional document in the order the ShowLastNameFirstInFullName
    /// setting asks for, else the user name.
    /// </summary>
    public partial class UserEntity
    {
        public string GetUserFullname(FmDataContextBase db)
        {
            var document = db.DocumentEntities.FirstOrDefault(x => x.Id == this.HealthcareProfessionalDocumentId);
            var showLastNameFirst = db.SystemConfigurationEntities
                .Where(x => x.Id == "ShowLastNameFirstInFullName")
                .Select(x => x.Value)
                .FirstOrDefault() == "1";
            var fullName = document?.GetTypedObjectData<HealthcareProfessional>()?.FullName(showLastNameFirst);
            return !string.IsNullOrWhiteSpace(fullName) ? fullName : this.UserName;
        }
    }
}
