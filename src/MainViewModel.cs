/*
 * Holds the settings-tab values behind a view model, each read lazily from the ini file opened by
 * the ini field and written back to it whenever a new value is set. Getters fill an empty backing
 * field from the file on first access and cache it. Some getters swap an empty stored value for a
 * built-in default. Setters only act when the value differs; they update the file and the field,
 * then raise a change notification. The status combo-box collection is held only in memory.
 */
using System.Collections.ObjectModel;

namespace YoutubeUploader.ViewModel
{
    public class MainViewModel: BaseViewModel
    {
        /// <summary>
        /// Every property below shares this one instance, created as a field initializer before the
        /// constructor body runs; the path is built on the folder returned by
        /// PathHeplers.FolderExe().
        /// </summary>
        private IniFile ini = new IniFile(PathHeplers.FolderExe() + "/Data/hconfig.ini");

        #region cấu hình tab settings
        /// <summary>
        /// Unlike the other settings, this collection is never read from or written to the ini
        /// file.
        /// </summary>
        private ObservableCollection<ComboBoxCheckboxItem> comboBoxStatus;         
        public ObservableCollection<ComboBoxCheckboxItem> ComboBoxStatusItem
        {
            get { return comboBoxStatus; }
            set
            {
                // The reference comparison stops a repeated assignment of the same collection from
                // raising a redundant notification.
                if (comboBoxStatus != value)
                {
                    comboBoxStatus = value;
                    OnPropertyChanged("ComboBoxStatusItem");
                }
            }
        }

        /// <summary>
        /// Null here means "not yet loaded", so the getter reads the ini key only while the field
        /// is still null.
        /// </summary>
        private string _numThread;
        public string numThread
        {
            get
            {
                if (_numThread == null)
                {
                    _numThread = ini.Read("numThread", null);
                }

                // For example, if the stored value is "", the getter caches and returns "1", but
                // it does not write "1" back to the file.
                if (_numThread == "")
                {
                    _numThread = "1";
                }
                return _numThread;
            }
            set
            {
                if (_numThread != value)
                {
                    // The file is written before the field changes and before the notification, so
                    // listeners reacting to the event see a value that is already saved.
                    ini.Write("numThread", value);
                    _numThread = value;
                    OnPropertyChanged("numThread");
                }

            }
        }

        private string _pathFolder;
        public string pathFolder
        {
            get
            {


                if (_pathFolder == null)
                {
                    _pathFolder = ini.Read("pathFolder", null);
                }

                if (_pathFolder == "")
                {
                    // The default folder is only cached in the field; the ini entry stays empty
                    // until the setter runs.
                    _pathFolder = PathHeplers.FolderExe() + "\\Data\\";
                }
                return _pathFolder;
            }
            set
            {
                if (_pathFolder != value)
                {
                    ini.Write("pathFolder", value);
                    _pathFolder = value;
                    OnPropertyChanged("pathFolder");
                }

            }
        }

        private bool _isCheckedDangBai = false;
        public bool isCheckedDangBai
        {
            get
            {
                // False serves as both "not loaded" and a real value, so read_bool is called on
                // every get while the value is false; once it is true, it is cached.
                if (_isCheckedDangBai == false)
                {
                    _isCheckedDangBai = ini.read_bool("isCheckedDangBai");
                }
                return _isCheckedDangBai;
            }
            set
            {
                if (_isCheckedDangBai != value)
                {
                    ini.write("isCheckedDangBai", value);
                    _isCheckedDangBai = value;
                    OnPropertyChanged("isCheckedDangBai");
                }

            }
        }

        private string _urlAPIGPM;
        public string urlAPIGPM
        {
            get
            {
                if (_urlAPIGPM == null)
                {
                    _urlAPIGPM = ini.Read("urlAPIGPM", null);
                }

                // There is no default here, so whatever Read returns, including an empty string,
                // is passed through.
                return _urlAPIGPM;
            }
            set
            {
                if (_urlAPIGPM != value)
                {
                    ini.Write("urlAPIGPM", value);
                    _urlAPIGPM = value;
                    OnPropertyChanged("urlAPIGPM");
                }
            }
        }

        private string _soLuongHienThi;
        public string soLuongHienThi
        {
            get
            {
                if (_soLuongHienThi == null)
                {
                    _soLuongHienThi = ini.Read("soLuongHienThi", null);
                }

                if (_soLuongHienThi == "")
                {
                    // An empty stored value becomes "100", cached the same way as numThread's
                    // default.
                    _soLuongHienThi = "100";
                }

                return _soLuongHienThi;
            }
            set
            {
                if (_soLuongHienThi != value)
                {
                    ini.Write("soLuongHienThi", value);
                    _soLuongHienThi = value;
                    OnPropertyChanged("soLuongHienThi");
                }
            }
        }

        private string _numSoVideoUpload;
        public string numSoVideoUpload
        {
            get
            {
                if (_numSoVideoUpload == null)
                {
                    _numSoVideoUpload = ini.Read("numSoVideoUpload", null);
                }

                if (_numSoVideoUpload == "")
                {
                    // An empty stored value becomes "5"; the field is set, but the file is not.
                    _numSoVideoUpload = "5";
                }

                return _numSoVideoUpload;
            }
            set
            {
                if (_numSoVideoUpload != value)
                {
                    ini.Write("numSoVideoUpload", value);
                    _numSoVideoUpload = value;
                    OnPropertyChanged("numSoVideoUpload");
                }
            }
        }

        private string _keyKichHoat;
        public string keyKichHoat
        {
            get
            {
                if (_keyKichHoat == null)
                {
                    _keyKichHoat = ini.Read("keyKichHoat", null);
                }

                return _keyKichHoat;
            }
            set
            {
                if (_keyKichHoat != value)
                {
                    // This setter assigns the field before writing the ini file.
                    _keyKichHoat = value;
                    ini.Write("keyKichHoat", value);
                    OnPropertyChanged("keyKichHoat");
                }
            }
        }

        #endregion

        #region hàm khởi tạo
        /// <summary>
        /// All state comes from field initializers and lazy getters, so construction does no ini
        /// reads of its own.
        /// </summary>
        public MainViewModel()
        {
           
        }
        #endregion
    }
}
