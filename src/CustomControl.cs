/*
 * Defines a Windows Forms label that shows one database column definition, a designer that trims
 * its Properties window, and the enum of column types it can show. Setting any of the seven data
 * properties stores the value and then rebuilds the label's Text from all of them. Many inherited
 * members are redeclared with Browsable(false), and some with serialization hidden, so they leave
 * the property grid and, for the hidden ones, the generated designer code. The designer then
 * removes a further list of property names before the base designer finishes filtering.
 */
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using System.ComponentModel;
using System;

namespace Prisavia.Scs.WinUI
{
    /// <summary>
    /// Label that renders a column description; its Text is derived state and is replaced whenever
    /// a data property changes.
    /// </summary>
    [ToolboxBitmap(typeof(Label))]
	[Designer(typeof(CustomControlDesigner))]
    public class PropLabel : Label
    {
		#region 定义私有变量
		/// <summary>
		/// Backing fields for the data properties; each setter writes one and then calls
		/// RefreshText.
		/// </summary>
		private string _propCode;

		private DatabaseType _databaseType;

		private int _propLength;

		private int _propPrecision;

		/// <summary>
		/// Starts true, so the first rebuilt Text reads "Null" unless Nullable is set to false.
		/// </summary>
		private bool _nullable = true;

		private string _propComment;

		private int _propIndex;
        #endregion

		/// <summary>
		/// AutoSize is turned off before Width and Height are set, so the fixed 350 by 23 size is
		/// kept rather than recalculated from the text. Text stays empty until one of the data
		/// setters runs.
		/// </summary>
		public PropLabel()
		{
			this.BackColor = SystemColors.Desktop;
			this.ForeColor = Color.White;
            this.Margin = new Padding(3);
            this.AutoSize = false;
            this.Width = 350;
            this.Height = 23;
        }

		#region 显性属性

		[Description("该属性的名称")]
		[DisplayName("1名称")]
		[Category("数据属性")]
		public string PropCode
		{
			// Every data setter follows the same pattern: store, then rebuild Text, so the label
			// always reflects the latest values.
			set
			{
				this._propCode = value;
				this.RefreshText();
			}
			get
			{
				return this._propCode;
			}
		}

		[Description("该属性的数据库类型")]
		[Category("数据属性"), DisplayName("2数据库类型")]
		public DatabaseType DatabaseType
		{
			set
			{
				this._databaseType = value;
                this.RefreshText();
			}
			get
			{
				return this._databaseType;
			}
		}

		[Description("该属性的长度")]
		[DisplayName("3长度")]
		[Category("数据属性")]
		public int PropLength
		{
			set
			{
				this._propLength = value;
                this.RefreshText();
			}
			get
			{
				return this._propLength;
			}
		}

		[Category("数据属性"), DisplayName("4精度")]
		[Description("该属性的精度")]
		public int PropPrecision
		{
			set
			{
				this._propPrecision = value;
                this.RefreshText();
			}
			get
			{
				return this._propPrecision;
			}
		}

		[Description("该属性是否可为空")]
		[DisplayName("5为空")]
		[Category("数据属性")]
		public bool Nullable
		{
			// Changes only the "Null" or "Not Null" part of the rebuilt text.
			set
			{
				this._nullable = value;
                this.RefreshText();
			}
			get
			{
				return this._nullable;
			}
		}

		[DisplayName("6备注"), Description("该属性的备注"), Category("数据属性")]
		public string PropComment
		{
			set
			{
				this._propComment = value;
                this.RefreshText();
			}
			get
			{
				return this._propComment;
			}
		}

		[DisplayName("7顺序"), Description("该属性的顺序"), Category("数据属性")]
		public int PropIndex
		{
			// Triggers a rebuild even though PropIndex is not part of the text, so any value
			// written to Text directly is replaced here too.
			set
			{
				this._propIndex = value;
                this.RefreshText();
			}
			get
			{
				return this._propIndex;
			}
		}

		/// <summary>
		/// Redeclared with new so it appears under the data category with its own caption;
		/// RefreshText writes through it, which overwrites anything a user typed into it.
		/// </summary>
		[Description("显示该属性的信息")]
		[Browsable(true), Category("数据属性"), DisplayName("8显示")]
		public new string Text
		{
			set
			{
				base.Text = value;
			}
			get
			{
				return base.Text;
			}
		}
		#endregion
		#region 刷新显示
		/// <summary>
		/// Builds code, type name, size suffix, nullability and comment. Example: PropCode "NAME",
		/// Number, length 10, precision 2, Nullable false, comment "price" gives "NAME Number(10,2)
		/// Not Null price".
		/// </summary>
		private void RefreshText()
		{
			// Enum ToString yields the member name, e.g. "Binary_double"; a null PropCode
			// concatenates as an empty string, leaving a leading space.
			string txt = this.PropCode + " " + this.DatabaseType.ToString();
			// Only Varchar2 gets a length and only Number gets length and precision; every other
			// type, Nvarchar2 and Char included, shows no size.
			switch (this.DatabaseType)
			{
				case DatabaseType.Varchar2:
					txt += ("(" + this.PropLength + ")");
					break;
				case DatabaseType.Number:
					txt += ("(" + this.PropLength + "," + this.PropPrecision + ")");
					break;
			}
			// A null or empty PropComment still leaves the trailing space, e.g. "ID Date Null ".
			txt += (" " + (this.Nullable ? "Null" : "Not Null") + " " + this.PropComment);
			this.Text = txt;
		}
		#endregion

		#region 隐式属性(通过CustomControlDesigner过滤)
		/// <summary>
		/// These members use new, so they hide the base members only when reached through a
		/// PropLabel reference; code holding a Control or Label reference goes straight to the base
		/// property.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new Point Location
		{
			set
			{
				base.Location = value;
			}
			get
			{
				return base.Location;
			}
		}
		/// <summary>
		/// Only hidden from the grid; without the serialization attribute, Size is still written by
		/// the designer.
		/// </summary>
		[Browsable(false)]
		public new Size Size
		{
			set
			{
				base.Size = value;
			}
			get
			{
				return base.Size;
			}
		}
		/// <summary>
		/// BorderStyle, Font and ForeColor are hidden from serialization, so the designer does not
		/// record them; the values in effect at run time are those set in code, such as the
		/// constructor's white ForeColor.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public new BorderStyle BorderStyle
		{
			set
			{
				base.BorderStyle = value;
			}
			get
			{
				return base.BorderStyle;
			}
		}
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public new Font Font
        {
            set
            {
                base.Font = value;
            }
            get
            {
                return base.Font;
            }
        }
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
		public new Color ForeColor
		{
            set
            {
                base.ForeColor = value;
            }
            get
            {
                return base.ForeColor;
            }
		}
        /// <summary>
        /// Anchor, AutoSize and BackColor are virtual in the base class, so they are overridden
        /// instead of hidden and the attribute applies through any reference type.
        /// </summary>
        [Browsable(false)]
        public override AnchorStyles Anchor
        {
            set
            {
                base.Anchor = value;
            }
            get
            {
                return base.Anchor;
            }
        }
        [Browsable(false)]
        public override bool AutoSize
        {
            set
            {
                base.AutoSize = value;
            }
            get
            {
                return base.AutoSize;
            }
        }
        [Browsable(false)]
        public new DockStyle Dock
        {
            set
            {
                base.Dock = value;
            }
            get
            {
                return base.Dock;
            }
        }
        [Browsable(false)]
        public new Padding Margin
        {
            set
            {
                base.Margin = value;
            }
            get
            {
                return base.Margin;
            }
        }
        [Browsable(false)]
        public new Size MaximumSize
        {
            set
            {
                base.MaximumSize = value;
            }
            get
            {
                return base.MaximumSize;
            }
        }
        [Browsable(false)]
        public new Size MinimumSize
        {
            set
            {
                base.MinimumSize = value;
            }
            get
            {
                return base.MinimumSize;
            }
        }
        [Browsable(false)]
        public new Padding Padding
        {
            set
            {
                base.Padding = value;
            }
            get
            {
                return base.Padding;
            }
        }
        [Browsable(false)]
        public new bool CausesValidation
        {
            set
            {
                base.CausesValidation = value;
            }
            get
            {
                return base.CausesValidation;
            }
        }
        [Browsable(false)]
        public new ControlBindingsCollection DataBindings
        {
            set
            {
            }
            get
            {
                return base.DataBindings;
            }
        }
        [Browsable(false)]
        public new object Tag
        {
            set
            {
                base.Tag = value;
            }
            get
            {
                return base.Tag;
            }
        }
        /// <summary>
        /// The constructor's Desktop colour goes through this override; it is hidden from the grid
        /// but not from serialization.
        /// </summary>
        [Browsable(false)]
        public override Color BackColor
        {
            set
            {
                base.BackColor = value;
            }
            get
            {
                return base.BackColor;
            }
        }
        [Browsable(false)]
        public new Image BackgroundImage
        {
            set
            {
                base.BackgroundImage = value;
            }
            get
            {
                return base.BackgroundImage;
            }
        }
        [Browsable(false)]
        public new ImageLayout BackgroundImageLayout
        {
            set
            {
                base.BackgroundImageLayout = value;
            }
            get
            {
                return base.BackgroundImageLayout;
            }
        }
        [Browsable(false)]
        public new Cursor Cursor
        {
            set
            {
                base.Cursor = value;
            }
            get
            {
                return base.Cursor;
            }
        }
        [Browsable(false)]
        public new FlatStyle FlatStyle
        {
            set
            {
                base.FlatStyle = value;
            }
            get
            {
                return base.FlatStyle;
            }
        }
        [Browsable(false)]
        public new AccessibleObject AccessibilityObject
        {
            set
            {
            }
            get
            {
                return base.AccessibilityObject;
            }
        }
        [Browsable(false)]
        public new string AccessibleName
        {
            set
            {
                base.AccessibleName = value;
            }
            get
            {
                return base.AccessibleName;
            }
        }
        [Browsable(false)]
        public new AccessibleRole AccessibleRole
        {
            set
            {
                base.AccessibleRole = value;
            }
            get
            {
                return base.AccessibleRole;
            }
        }
        [Browsable(false)]
        public new Image Image
        {
            set
            {
                base.Image = value;
            }
            get
            {
                return base.Image;
            }
        }
        [Browsable(false)]
        public new ContentAlignment ImageAlign
        {
            set
            {
                base.ImageAlign = value;
            }
            get
            {
                return base.ImageAlign;
            }
        }
        [Browsable(false)]
        public new int ImageIndex
        {
            set
            {
                base.ImageIndex = value;
            }
            get
            {
                return base.ImageIndex;
            }
        }
        [Browsable(false)]
        public new string ImageKey
        {
            set
            {
                base.ImageKey = value;
            }
            get
            {
                return base.ImageKey;
            }
        }
        [Browsable(false)]
        public new ImageList ImageList
        {
            set
            {
                base.ImageList = value;
            }
            get
            {
                return base.ImageList;
            }
        }
        [Browsable(false)]
        public new RightToLeft RightToLeft
        {
            set
            {
                base.RightToLeft = value;
            }
            get
            {
                return base.RightToLeft;
            }
        }
        [Browsable(false)]
        public new string AccessibleDescription
        {
            set
            {
                base.AccessibleDescription = value;
            }
            get
            {
                return base.AccessibleDescription;
            }
        }
        [Browsable(false)]
        public new ContentAlignment TextAlign
        {
            set
            {
                base.TextAlign = value;
            }
            get
            {
                return base.TextAlign;
            }
        }
        [Browsable(false)]
        public new bool UseMnemonic
        {
            set
            {
                base.UseMnemonic = value;
            }
            get
            {
                return base.UseMnemonic;
            }
        }
        [Browsable(false)]
        public new bool UseWaitCursor
        {
            set
            {
                base.UseWaitCursor = value;
            }
            get
            {
                return base.UseWaitCursor;
            }
        }
        [Browsable(false)]
        public new bool AllowDrop
        {
            set
            {
                base.AllowDrop = value;
            }
            get
            {
                return base.AllowDrop;
            }
        }
        [Browsable(false)]
        public new bool AutoEllipsis
        {
            set
            {
                base.AutoEllipsis = value;
            }
            get
            {
                return base.AutoEllipsis;
            }
        }
        [Browsable(false)]
        public new ContextMenuStrip ContextMenuStrip
        {
            set
            {
                base.ContextMenuStrip = value;
            }
            get
            {
                return base.ContextMenuStrip;
            }
        }
        [Browsable(false)]
        public new bool Enabled
        {
            set
            {
                base.Enabled = value;
            }
            get
            {
                return base.Enabled;
            }
        }
        [Browsable(false)]
        public new int TabIndex
        {
            set
            {
                base.TabIndex = value;
            }
            get
            {
                return base.TabIndex;
            }
        }
        [Browsable(false)]
        public new bool TabStop
        {
            set
            {
                base.TabStop = value;
            }
            get
            {
                return base.TabStop;
            }
        }
        [Browsable(false)]
        public new bool UseCompatibleTextRendering
        {
            set
            {
                base.UseCompatibleTextRendering = value;
            }
            get
            {
                return base.UseCompatibleTextRendering;
            }
        }

		/// <summary>
		/// Holds the last requested visibility; reading Visible brings it in line with base.Visible.
		/// </summary>
		private bool _visible = true;
        /// <summary>
        /// Hidden from the grid; the getter reports base.Visible, and _visible only records the
        /// last value seen.
        /// </summary>
        [Browsable(false)]
        public new bool Visible
        {
            set
            {
				_visible = value;
                base.Visible = value; 
				// Requests a repaint after the visibility change.
				this.Invalidate();
            }
            get
            {
				// If base.Visible has drifted from the requested value (Hide, Show or base.Visible),
				// reading the property takes the actual value and leaves the label as it is.
				if (base.Visible != _visible)
				{
					_visible = base.Visible;
				}
                return base.Visible;
            }
        }
    #endregion
    }

    /// <summary>
    /// Designer attached to PropLabel by its Designer attribute; it strips property names from the
    /// descriptor dictionary the design environment builds for the Properties window.
    /// </summary>
    public class CustomControlDesigner : ControlDesigner
    {
        /// <summary>
        /// The filtered dictionary is the same instance that was passed in, so
        /// base.PostFilterProperties sees the removals.
        /// </summary>
        protected override void PostFilterProperties(System.Collections.IDictionary properties)
        {
            properties = GetFilterProperties(properties);
            base.PostFilterProperties(properties);
        }

        /// <summary>
        /// Removes each listed name present in the dictionary and returns the same dictionary, so
        /// callers may use either the argument or the result. It is static and needs no designer
        /// instance.
        /// </summary>
        internal static System.Collections.IDictionary GetFilterProperties(System.Collections.IDictionary properties)
        {
            //影藏属性
            // A Dictionary is used only as a name list; its values are unused and a duplicate name
            // would make Add throw.
            System.Collections.Generic.Dictionary<string, Object> removeItems = new System.Collections.Generic.Dictionary<string, Object>();
            // This first group holds names not redeclared by PropLabel, such as AutoScaleMode,
            // DoubleBuffered, DataMember and Locked, along with some it hides anyway.
            removeItems.Add("AutoScaleMode", null);
            removeItems.Add("AccessibleDescription", null);
            removeItems.Add("AccessibleName", null);
            removeItems.Add("AccessibleRole", null);
            removeItems.Add("AllowDrop", null);
            removeItems.Add("AutoEllipsis", null);
            removeItems.Add("AutoSize", null);
            removeItems.Add("ContextMenuStrip", null);
            removeItems.Add("Cursor", null);
            removeItems.Add("DoubleBuffered", null);
            removeItems.Add("DataMember", null);
            removeItems.Add("Locked", null);
            removeItems.Add("TextAlign", null);
            removeItems.Add("UseCompatibleTextRendering", null);
            removeItems.Add("UseMnemonic", null);

            // Most of this second group are also marked Browsable(false) on PropLabel; ImeMode and
            // FlowBreak are not redeclared there and are removed only here.
            removeItems.Add("Anchor", null);
            removeItems.Add("CausesValidation", null);
            removeItems.Add("ImeMode", null);
            removeItems.Add("UseWaitCursor", null);
            removeItems.Add("DataBindings", null);
            removeItems.Add("Tag", null);
            removeItems.Add("FlowBreak", null);
            
            // The loop enumerates removeItems, not properties, so removing entries from properties
            // does not disturb the enumeration.
            foreach (var item in removeItems)
            {
                // Names not present in this control's descriptor set are simply skipped.
                if (properties.Contains(item.Key))
                {
                    properties.Remove(item.Key);
                }
            }
            return properties;
        }
    }

    /// <summary>
    /// Column types shown by PropLabel; the member name itself becomes the type text, so renaming a
    /// member changes what the label displays.
    /// </summary>
    public enum DatabaseType
    {
        Varchar2,
        Number,
        Date,
        Nclob,
        Nvarchar2,
        Binary_double,
        Binary_float,
        Blob,
        Clob,
        Char,
        Long,
        Raw,
        Timestamp
    }
}
