namespace FM.Core.Businesslogic.DatabaseMerge
{
    /// <summary>
    /// What a database merge (or merge check) background task is started with: the arguments of
    /// IWcfDatabaseMergeService.StartCheckMerging/StartMerging.
    /// </summary>
    public class DatabaseMergeTaskParameters
    {
        public string SecondaryDatabaseName { get; set; }

        public string PatientMappingFilePath { get; set; }

        public string UserMappingFilePath { get; set; }

        public bool ImportCave { get; set; }
    }
}
