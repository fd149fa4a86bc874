using System;
using System.Drawing.Imaging;

namespace BelveTec.MyExifLib
{
    /// <summary>
	/// Used to get or set the value of a EXIF property.
	/// </summary>
	public sealed class ExifTag
	{
		/// <summary>
		/// Gets the enum value of the tag that this object encapsulates.
		/// </summary>
		public ExifTagsEnum TagsEnum
		{
			get { return this._exifTagsEnum; }
		}
        private ExifTagsEnum _exifTagsEnum;
        
        /// <summary>
		/// Gets the description of the exif tag.
		/// </summary>
		public string Description
		{
			get { return this._description; }
		}
        private string _description;

        /// <summary>
		/// Gets the name of the tag.
		/// </summary>
		public string Name
		{
			get { return this._name; }
		}
        private string _name;

        /// <summary>
		/// Gets or sets the value of the tag.
		/// </summary>
		public object Value
		{
			set
			{
                // Only the value is stored. IsModified and OryginalValue are left as they are, so
                // code that changes a tag must update those itself.
                this._value = value;
			}
            get
            {
                return this._value;
            }
		}
        private object _value;

        /// <summary>
		/// Gets or sets the value of the tag.
		/// </summary>
		public object OryginalValue
		{
			set
			{
                // The constructor never assigns this, so it stays null until set, independently of
                // Value.
                this._oryginalValue = value;
			}
            get
            {
                return this._oryginalValue;
            }
		}
        private object _oryginalValue;

        /// <summary>
        /// Gets or sets the PropertyItem of the tag. Used by the libaray. Changing this might corrupt this instance.
		/// </summary>
        internal PropertyItem Item
        {
            get { return this._item; }
            // Replacing the item does not touch Value, so the two can differ until the caller
            // brings them back in step.
            set { this._item = value; }
        }        
        private PropertyItem _item;

        /// <summary>
		/// Gets a boolean which represent if the tag is modified compared with the file on disk. Used by the libaray. Changing this might corrupt this instance.
		/// </summary>
		internal bool IsModified
		{
			get { return this._isModified; }
            set { this._isModified = value; }
		}
		/// <summary>
		/// The constructor never sets this flag, so every new tag starts as unmodified, whatever
		/// value it was given.
		/// </summary>
		private bool _isModified = false;

		/// <summary>
        /// Gets the tag type (byte, long, double, rat etc). Used by the libaray. Changing this might corrupt this instance.
		/// </summary>
        internal TagTypeEnum TagType
		{
			get { return this._tagType; }
            set { this._tagType = value; }
		}
		private TagTypeEnum _tagType;

		/// <summary>
		/// Gets a boolean which represent if the tag is an custom tag. Used by the libaray. Changing this might corrupt this instance.
		/// </summary>
		public bool IsCustom
		{
			get { return this._isCustom; }
			set { this._isCustom = value; }
		}
		private bool _isCustom;

		/// <summary>
		/// Gets the format string definition of the tag. Used by the libaray. Changing this might corrupt this instance.
		/// </summary>
		internal string FormatString
		{
			get { return this._formatString; }
            set { this._formatString = value; }
		}
		private string _formatString;

		/// <summary>
		/// Gets or sets the group containing this tag. Used by the libaray. Changing this might corrupt this instance.
		/// </summary>
		/// <value>The group.</value>
		public string Group
		{
			get { return this._group; }
			set { this._group = value; }
		}
		private string _group;

		/// <summary>
		/// Gets the type representing the outputtype of the Value field. Used by the libaray. Changing this might corrupt this instance.
		/// </summary>
		/// <value>The outputtype.</value>
		internal Type OutputType
		{
			get { return this._outputType; }
			set { this._outputType = value; }
		}
		private Type _outputType;

		/// <summary>
		/// Gets or sets the boolean which indicates if the tag is read-only. If the tag is read-only any attempt to update the file will fail.
		/// This does not however guarantee that the update process will succeed, if the tag is not read-only. E.g. some tags has cryptic
		/// representations and cannot be edited in the MyExifLib Library at this point in time. 
		/// NOTE: If you are using custom tags or the library DLL has been modified you are allowed to set this property to false in order to update the
		/// tag.
		/// </summary>
		/// <value>The boolean which indicates if tag is read-only.</value>
		public bool IsReadOnly
		{
			get {return this._isReadOnly;}
			// Only the flag is stored here. Nothing in this class refuses a change to Value while
			// it is true.
			set { this._isReadOnly = value; }
		}
		private bool _isReadOnly;

		/// <summary>
		/// Gets or sets the special format of the tag value. This is used to format enum type tags to some allocated string value.
		/// Could be usefull using this property when constructing a gui around the library.
		/// NOTE: You are allowed to change this property in order to update the tag as you would like it in the file, 
		/// but this might cause unexpected results. Recommendation is to leave this property as it is, provided by the library.
		/// </summary>
		internal SpecialFormatEnum SpecialFormat
		{
			get { return this._specialFormat; }
			set { this._specialFormat = value; }
		}
		private SpecialFormatEnum _specialFormat;
		/// <summary>
		/// Constructor. For internal use only.
		/// </summary>
        public ExifTag(ExifTagsEnum exifTagsEnum, string name, string description, object value, PropertyItem item, TagTypeEnum tagType, 
			bool isCustom, string formatString, string group, Type outputType, SpecialFormatEnum specialFormat, bool isReadOnly)
		{
            // Arguments are stored as given, with no checks, so null name, description, item or
            // output type are accepted. OryginalValue is not set here and IsModified stays false.
            this._exifTagsEnum = exifTagsEnum;
			this._description = description;
			this._name = name;
			this._value = value;
            this._item = item;
			this._tagType = tagType;
			this._isCustom = isCustom;
			this._formatString = formatString;
			this._group = group;
			this._outputType = outputType;
			this._isReadOnly = isReadOnly;
			this._specialFormat = specialFormat;
		}
	}
}
