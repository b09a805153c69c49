/*
 * Stores the allowed-medication list as one XML file at filePath. Every read and write takes the
 * same static lock. Add and Remove each run a full load, change and save while holding that lock,
 * so two edits never interleave.
 */
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace FM.WebReports.FmDataAccess
{
    /// <summary>
    /// One list for the whole web application, shared by all institutions' databases, kept as an
    /// XML file.
    /// </summary>
    public class AllowedMedicationRepository : IAllowedMedicationRepository
    {
        /// <summary>
        /// Static, so the lock is shared by every instance, even instances with different paths.
        /// Remove and Add call Load and Save while already holding it, which works because a
        /// monitor lock can be re-entered by the same thread.
        /// </summary>
        static readonly object FileLock = new object();
        /// <summary>
        /// Built once for the type and reused by every load and save.
        /// </summary>
        static readonly XmlSerializer Serializer = new XmlSerializer(typeof(AllowedMedications));
        readonly string filePath;

        public AllowedMedicationRepository(string filePath)
        {
            this.filePath = filePath;
        }

        /// <summary>
        /// No file yet gives an empty list.
        /// </summary>
        public AllowedMedications Load()
        {
            lock (FileLock)
            {
                if (!File.Exists(filePath))
                {
                    return new AllowedMedications();
                }
                using (var stream = File.OpenRead(filePath))
                {
                    return (AllowedMedications)Serializer.Deserialize(stream);
                }
            }
        }

        public void Save(AllowedMedications items)
        {
            lock (FileLock)
            {
                var directory = Path.GetDirectoryName(filePath);
                // The directory part is empty when filePath is a bare file name, and then no
                // directory is created.
                if (!string.IsNullOrEmpty(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                // File.Create replaces any existing file, so each save writes the whole list.
                using (var stream = File.Create(filePath))
                {
                    Serializer.Serialize(stream, items);
                }
            }
        }

        public void Remove(string id)
        {
            lock (FileLock)
            {
                // Every entry with this id is removed. An id that is not present still rewrites
                // the file, and creates it if it is missing.
                var items = Load();
                items.AllowedMedication.RemoveAll(x => x.Id == id);
                Save(items);
            }
        }

        /// <summary>
        /// An id already in the list is not added twice.
        /// </summary>
        public void Add(HReseptMedication item)
        {
            lock (FileLock)
            {
                var items = Load();
                // The duplicate check compares ids only, ignoring the type; a duplicate leaves the
                // file untouched.
                if (!items.AllowedMedication.Any(x => x.Id == item.Id))
                {
                    items.AllowedMedication.Add(item);
                    Save(items);
                }
            }
        }
    }
}
