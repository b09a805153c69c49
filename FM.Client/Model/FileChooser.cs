using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Printing;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using FM.Client.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Client.Model
{
    public class FileChooserEventArgs : EventArgs
    {
        public BufferedFile BufferedFile { get; set; }
    }

    public class FileChooser : IFileChooser
    {
        public struct SHFILEINFO
        {
            public IntPtr hIcon;
            public int iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)]
            public string szTypeName;
        };

        public const uint SHGFI_ICON = 0x000000100;     // get icon
        public const uint SHGFI_LARGEICON = 0x000000000;    // get large icon
        public const uint SHGFI_SMALLICON = 0x000000001;    // get small icon

        /// <summary>
        /// Contains shell extension registry keys that contains icons.
        /// NOTE: this involves a certain degree of coupling with FileChooser since
        /// it mentions application names specifically.
        /// </summary>
        Hashtable ShellIcons;
        /// <summary>
        /// A list of common file Mime Types and their related extension list.
        /// </summary>
        List<Tuple<string, string>> MimeTypeFileExt;

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        private static extern uint ExtractIconEx(string szFileName, int nIconIndex, IntPtr[] phiconLarge, IntPtr[] phiconSmall, uint nIcons);

        [DllImport("shell32.dll")]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, ref SHFILEINFO psfi, uint cbSizeFileInfo, uint uFlags);

        [DllImport("user32")]
        public static extern int DestroyIcon(IntPtr hIcon);
        //--------------------------------------------------------------------------------------------------------------

        public event EventHandler<FileChooserEventArgs> FileSelected;
        public event EventHandler<FileChooserEventArgs> FileLoaded;
        public event EventHandler<FileChooserEventArgs> FileFailed;

        public void ChooseFiles(string filter)
        {
            var ofd = new OpenFileDialog { Filter = filter, Multiselect = true };
            if (ofd.ShowDialog() == true && ofd.FileNames.Any())
            {
                foreach (var fileName in ofd.FileNames)
                {
                    // Build information for this file
                    // To display (Name + icon) quickly
                    BufferedFile bufferedFile = new BufferedFile()
                    {
                        Name = Path.GetFileName(fileName),
                        MimeType = GetFileMimeType(fileName),
                        Icon = GetFileIcon(fileName)
                    };
                    // Raised synchronously on the UI thread before the background load starts, so
                    // a handler always sees FileSelected before FileLoaded or FileFailed for the
                    // same file.
                    RaiseFileSelected(bufferedFile);

                    // Caching the contents for later use
                    DispatcherHelper.ExecuteOnSeparateThread(() =>
                    {
                        try
                        {
                            // The whole file is read into one array, so its length must fit in an
                            // int; a file over 2 GB overflows the cast and fails here, which
                            // raises FileFailed.
                            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                            {
                                int bytesToRead = (int)stream.Length;
                                var fileContents = new byte[bytesToRead];
                                // A single Read call is trusted to fill the buffer; the result is
                                // not checked, so a short read would leave the tail of Contents as
                                // zeros.
                                stream.Read(fileContents, 0, bytesToRead);
                                bufferedFile.Contents = fileContents;
                                RaiseFileLoaded(bufferedFile);
                            }
                        }
                        catch (Exception)
                        {
                            // Listeners hear of the failure before the exception is rethrown on
                            // the worker thread, so the UI can mark the file even though the
                            // loader itself stops.
                            RaiseFileFailed(bufferedFile);
                            throw;
                        }
                        return 0;
                    }, null, null, true);
                }
            }
        }

        void RaiseFileSelected(BufferedFile bufferedFile)
        {
            if (FileSelected != null)
                DispatcherHelper.ExecuteSyncOnUiThread(() => FileSelected(this, new FileChooserEventArgs { BufferedFile = bufferedFile }));
        }

        void RaiseFileLoaded(BufferedFile bufferedFile)
        {
            if (FileLoaded != null)
                DispatcherHelper.ExecuteSyncOnUiThread(() => FileLoaded(this, new FileChooserEventArgs { BufferedFile = bufferedFile }));
        }

        void RaiseFileFailed(BufferedFile bufferedFile)
        {
            if (FileFailed != null)
                DispatcherHelper.ExecuteSyncOnUiThread(() => FileFailed(this, new FileChooserEventArgs { BufferedFile = bufferedFile }));
        }

        /// <summary>
        /// Falls back to the generic binary type when the extension has no registry key or the key
        /// has no "Content Type" value; a name without an extension looks up an empty key name.
        /// </summary>
        static string GetFileMimeType(string fileName)
        {
            string mimeType = "application/octetstream";
            string ext = Path.GetExtension(fileName).ToLower();
            var regKey = Registry.ClassesRoot.OpenSubKey(ext);
            if (regKey != null)
            {
                var contentType = regKey.GetValue("Content Type");
                if (contentType != null)
                    mimeType = contentType.ToString();
            }
            return mimeType;
        }

        ///<summary>
        ///Fetch associated Icon with file
        ///</summary>
        public ImageSource GetFileIcon(string fileName)
        {
            /** SHGFI_USEFILEATTRIBUTES takes the file name and attributes into account if it doesn't exist when SHGetFileInfo is called. 
            If the calling application forgets to set the FILE_ATTRIBUTE_NORMAL flag, the function will set it. 
            SHGFI_ICON // get icon  
            SHGFI_DISPLAYNAME // get display name  
            SHGFI_TYPENAME // get type name  
            SHGFI_ATTRIBUTES // get attributes  
            SHGFI_ICONLOCATION // get icon location  
            SHGFI_EXETYPE // return exe type  
            SHGFI_SYSICONINDEX // get system icon index  
            SHGFI_LINKOVERLAY // put a link overlay on icon  
            SHGFI_SELECTED // show icon in selected state  
            SHGFI_ATTR_SPECIFIED // get only specified attributes  
            SHGFI_LARGEICON // get large icon  
            SHGFI_SMALLICON // get small icon  
            SHGFI_OPENICON // get open icon  
            SHGFI_SHELLICONSIZE // get shell size icon  
            SHGFI_PIDL // pszPath is a pidl  
            SHGFI_USEFILEATTRIBUTES // use passed dwFileAttribute  
            SHGFI_ADDOVERLAYS // apply the appropriate overlays  
            SHGFI_OVERLAYINDEX // Get the index of the overlay  
            */

            var shfileInfo = new SHFILEINFO();

            SHGetFileInfo(fileName, 0, ref shfileInfo, (uint)Marshal.SizeOf(shfileInfo), SHGFI_ICON);
            // No icon handle means the shell found nothing to show; callers get null rather than
            // an empty image.
            if (shfileInfo.hIcon == IntPtr.Zero) return null;

            ImageSource retImage = Imaging.CreateBitmapSourceFromHIcon(
                                                shfileInfo.hIcon,
                                                Int32Rect.Empty,
                                                BitmapSizeOptions.FromEmptyOptions()
                                                );

            // The bitmap source holds its own copy of the pixels, so the shell icon handle can be
            // released at once; skipping this leaks a GDI handle per file.
            DestroyIcon(shfileInfo.hIcon);

            return retImage;
        }

        /// <summary>
        /// Maps a MIME type to an extension from the fixed table, then to the registry DefaultIcon
        /// of that extension; returns null when either step finds nothing.
        /// </summary>
        public ImageSource GetFileIconByMimeType(string mimeType)
        {
            // Prepare
            // retrieve file icon information from mime type
            if (ShellIcons == null)
                BuildShellIconsList();

            // Retrieve audio and image icons for known file types
            if (MimeTypeFileExt == null)
                BuildMimeTypeFileExtRelations();

            if (MimeTypeFileExt != null)
            {
                // Look for a file extension that matches the file Mime-type
                string ext = string.Empty;
                // The first matching entry wins, so for a MIME type listed twice the earlier
                // extension is used.
                Tuple<string, string> mimeInfo = MimeTypeFileExt.FirstOrDefault(x => x.Item1 == mimeType);
                if (mimeInfo != null)
                {
                    ext = mimeInfo.Item2;
                }
                // Look up for the icon file related to the file extension
                if (ShellIcons != null && ShellIcons.ContainsKey(ext))
                {
                    // Parse the icon reference from the registry
                    Tuple<string, int> iconInfo = GetEmbeddedIconInfo(ShellIcons[ext].ToString());
                    if (iconInfo == null) return null;
                    IntPtr[] hDummy = new IntPtr[1] { IntPtr.Zero };
                    IntPtr[] hIconEx = new IntPtr[1] { IntPtr.Zero };
                    // Asks for one large icon; the small-icon array is required by the call but
                    // its result is not used.
                    uint readIconCount = ExtractIconEx(iconInfo.Item1, 0, hIconEx, hDummy, 1);
                    if (hDummy[0] != IntPtr.Zero) DestroyIcon(hDummy[0]);
                    if (readIconCount > 0 && hIconEx[0] != IntPtr.Zero)
                    {
                        ImageSource retImage = Imaging.CreateBitmapSourceFromHIcon(
                                                hIconEx[0],
                                                Int32Rect.Empty,
                                                BitmapSizeOptions.FromEmptyOptions()
                                                );

                        DestroyIcon(hIconEx[0]);
                        return retImage;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Pairs are MIME type then extension; several MIME types may share one extension, and the
        /// list order decides lookups in GetFileIconByMimeType.
        /// </summary>
        void BuildMimeTypeFileExtRelations()
        {
            MimeTypeFileExt = new List<Tuple<string, string>>();

            MimeTypeFileExt.Add(new Tuple<string, string>("video/x-ms-asf", ".asf"));
            MimeTypeFileExt.Add(new Tuple<string, string>("application/x-troff-msvideo", ".avi"));
            MimeTypeFileExt.Add(new Tuple<string, string>("video/avi", ".avi"));
            MimeTypeFileExt.Add(new Tuple<string, string>("video/msvideo", ".avi"));
            MimeTypeFileExt.Add(new Tuple<string, string>("video/x-msvideo", ".avi"));
            MimeTypeFileExt.Add(new Tuple<string, string>("image/bmp", ".bmp"));
            MimeTypeFileExt.Add(new Tuple<string, string>("image/x-windows-bmp", ".bmp"));
            MimeTypeFileExt.Add(new Tuple<string, string>("application/msword", ".doc"));
            MimeTypeFileExt.Add(new Tuple<string, string>("image/gif", ".gif"));
            MimeTypeFileExt.Add(new Tuple<string, string>("text/html", ".html"));
            MimeTypeFileExt.Add(new Tuple<string, string>("image/x-icon", ".ico"));
            MimeTypeFileExt.Add(new Tuple<string, string>("image/jpeg", ".jpeg"));
            MimeTypeFileExt.Add(new Tuple<string, string>("image/pjpeg", ".jpeg"));
            MimeTypeFileExt.Add(new Tuple<string, string>("audio/mpeg3", ".mp3"));
            MimeTypeFileExt.Add(new Tuple<string, string>("audio/x-mpeg-3", ".mp3"));
            MimeTypeFileExt.Add(new Tuple<string, string>("video/mpeg", ".mp3"));
            MimeTypeFileExt.Add(new Tuple<string, string>("video/x-mpeg", ".mp3"));
            MimeTypeFileExt.Add(new Tuple<string, string>("video/mpeg", ".mpeg"));
            MimeTypeFileExt.Add(new Tuple<string, string>("application/pdf", ".pdf"));
            MimeTypeFileExt.Add(new Tuple<string, string>("application/mspowerpoint", ".ppt"));
            MimeTypeFileExt.Add(new Tuple<string, string>("application/vnd.ms-powerpoint", ".ppt"));
            MimeTypeFileExt.Add(new Tuple<string, string>("application/x-mspowerpoint", ".ppt"));
            MimeTypeFileExt.Add(new Tuple<string, string>("application/powerpoint", ".ppt"));
            MimeTypeFileExt.Add(new Tuple<string, string>("image/png", ".png"));
            MimeTypeFileExt.Add(new Tuple<string, string>("application/x-tar", ".tar"));
            MimeTypeFileExt.Add(new Tuple<string, string>("image/tiff", ".tiff"));
            MimeTypeFileExt.Add(new Tuple<string, string>("image/x-tiff", ".tiff"));
            MimeTypeFileExt.Add(new Tuple<string, string>("application/x-compressed", ".zip"));
            MimeTypeFileExt.Add(new Tuple<string, string>("application/x-zip-compressed", ".zip"));
            MimeTypeFileExt.Add(new Tuple<string, string>("application/zip", ".zip"));
            MimeTypeFileExt.Add(new Tuple<string, string>("multipart/x-zip", ".zip"));
            MimeTypeFileExt.Add(new Tuple<string, string>("text/plain", ".txt"));
            MimeTypeFileExt.Add(new Tuple<string, string>("application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", ".xls"));
            MimeTypeFileExt.Add(new Tuple<string, string>("application/x-excel", ".xls"));
            MimeTypeFileExt.Add(new Tuple<string, string>("application/excel", ".xls"));
            MimeTypeFileExt.Add(new Tuple<string, string>("application/vnd.ms-excel", ".xls"));
        }

        /// <summary>
        /// Builds a map from each registered extension to its raw DefaultIcon value by following
        /// the extension's default value to its program key.
        /// </summary>
        void BuildShellIconsList()
        {
            try
            {
                var hkregKey = Registry.ClassesRoot;
                // SubKeys on RegistryKey.ClassesRoot contains app references
                var hkSubKeyNames = hkregKey.GetSubKeyNames();
                ShellIcons = new Hashtable();
                foreach (string hkSubKeyName in hkSubKeyNames)
                {
                    if (string.IsNullOrEmpty(hkSubKeyName)) { continue; }
                    // Proper extension keys (SubKeyName.Extension) contain app references
                    int idxExtensionSeparator = hkSubKeyName.IndexOf(".");
                    // Only subkeys whose name begins with a dot are file extensions; program
                    // identifiers and CLSID entries are skipped.
                    if (idxExtensionSeparator != 0) { continue; }
                    var hkExtSubKey = hkregKey.OpenSubKey(hkSubKeyName);
                    if (hkExtSubKey != null)
                    {
                        // Within the sub key, the (Default) value contains the described application
                        // (NOTE: (Default) value will not be always present within the proper registry key)
                        var subKeyValue = hkExtSubKey.GetValue("");
                        if (subKeyValue != null)
                        {
                            // The referenced application sub keys must have a DefaultIcon key
                            string defaultIconKeyPath = subKeyValue.ToString() + "\\DefaultIcon";
                            var defaultIconHkeyKey = hkregKey.OpenSubKey(defaultIconKeyPath);
                            // The DefaultIcon key contains the (Default) information: 
                            // File and icon reference in the form: "File,IconIndex"
                            if (defaultIconHkeyKey != null)
                            {
                                var iconData = defaultIconHkeyKey.GetValue("");
                                if (iconData != null)
                                {
                                    // Quotes are stripped because paths with spaces are often
                                    // stored quoted, which would break the file name passed to
                                    // icon extraction.
                                    string filesWithIcon = iconData.ToString().Replace("\"", "");// Remove quotes
                                    // A later duplicate key would throw from Hashtable.Add; the
                                    // catch below then ends the scan and keeps whatever was added
                                    // so far.
                                    ShellIcons.Add(hkSubKeyName, filesWithIcon);// Add here if unparsed
                                }
                                defaultIconHkeyKey.Close();
                            }
                            hkExtSubKey.Close();
                        }
                    }
                }
                hkregKey.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Splits "File,IconIndex" at the first comma, for example "app.exe,-3" gives ("app.exe",
        /// 0) since negative indices are clamped to zero, and "app.exe" alone gives index 0.
        /// </summary>
        static Tuple<string, int> GetEmbeddedIconInfo(string fileAndParam)
        {
            // Null or empty input returns null rather than a tuple.
            if (string.IsNullOrEmpty(fileAndParam)) return null;

            string res = string.Empty;
            int resInteger = 0;
            string tail = string.Empty;

            int position = fileAndParam.IndexOf(",");
            // A comma at position 0 is not treated as a separator, so the whole string is kept as
            // the file name.
            if (position > 0)
            {
                res = fileAndParam.Substring(0, position);
                tail = fileAndParam.Substring(position + 1);
            }
            else
                res = fileAndParam;

            if (!string.IsNullOrEmpty(tail))
            {
                // A non-numeric tail makes int.Parse throw to the caller.
                resInteger = int.Parse(tail);
                if (resInteger < 0)
                    resInteger = 0;
            }
            return new Tuple<string, int>(res, resInteger);
        }
    }
}
