/*
 * Static helper for a WinForms TLC plate editor that sets up and owner-draws its combo boxes,
 * persists settings, opens and saves documents, edits the selected spot, manages toolbar
 * visibility and reads a licence. Persistence is XML: a per-user defaults file and a spot template
 * file under LocalApplicationData, a read-only list file beside the executable, and .tlc documents
 * holding a Plate element, a Spots list and lane names. Edits to the selected spot go through
 * TLCPlate: the spot is read, an undo pair (before, after) is recorded, the new state is stored,
 * its area is redrawn and the plate is marked edited. init() must run before the line-style,
 * gradient and colour helpers, because they index static arrays that init fills. getDefaultInfo
 * fills the default window bounds and resets TLCPlate.dSpotTempNum so the next spot read can adopt
 * the stored value. initCollectAllToolBarItems must run before any toolbar method, since they all
 * read the tables it builds.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Xml;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;




namespace TLCEditor
{
    /// <summary>
    /// TLCUtility class
    /// </summary>
    public static class TLCUtility
    {
        #region Application Basic Constant Value Area

        public static String sNewFNWhenSave = "newTLC.tlc";

        /// <summary>
        /// TLCEditor Title
        /// </summary>
        private const string TLCEDITOR_TITLE = "TLC Editor";

        /// <summary>
        /// TLCEditor Version
        /// </summary>
        private const string TLCEDITOR_VERSION = "v3.0";

        /// <summary>
        /// TLCEditor Copyright1
        /// </summary>
        private const string TLCEDITOR_COPYRIGHT1 = "Copyright";

        /// <summary>
        /// TLCEditor Copyright2
        /// </summary>
        private const string TLCEDITOR_COPYRIGHT2 = "All rights reserved";

        /// <summary>
        /// TLCEditor COPYRIGHT Company
        /// </summary>
        private const string TLCEDITOR_GARROVEL = "Garrovel";

        /// <summary>
        /// TLCEditor COPYRIGHT start year
        /// </summary>
        private const string TLCEDITOR_COPYRIGHT_START_YEAR = "2008";

        /// <summary>
        /// TLCEditor COPYRIGHT short info
        /// </summary>
        private const String TLCEDITOR_SHORT_COPYRIGHT = "Garrovel(www.garrovel.example)";

        /// <summary>
        /// defalut Folder Name
        /// </summary>
        private const string DEFAULT_FOLDER_NAME = "TLCEditor";

        /// <summary>
        /// defalut File Name
        /// </summary>
        private const string DEFAULT_FILE_NAME = "TLCEditorDef.xml";

        /// <summary>
        /// Setting file Name include combox"s infomation
        /// </summary>
        private const string SETTINGS_FILE_NAME = "TLCSettings.xml";

        /// <summary>
        /// license file
        /// </summary>
        public const string LICENSE_FILENAME = "TLCLicense.dat";

        /// <summary>
        /// Root element looked up in the licence file; getLicenser passes its inner text to
        /// DecryptString.
        /// </summary>
        private static string XML_EL_LICENSE = "LICENSE_KEY";

        /// <summary>
        /// DecryptString takes the UTF-8 bytes of this text and uses them, fitted by
        /// ResizeBytesArray, as both the DES key and the IV.
        /// </summary>
        private const string ENCRYPT_KEY = "YOUR_LICENSE_KEY";

        /// <summary>
        /// Set by getLicenser from the first eight characters of the decrypted licence. It falls
        /// back to DateTime(0) when nothing is read, and IsLicenseExpired treats that value as
        /// expired.
        /// </summary>
        public static DateTime License_ExpireDate;

        /// <summary>
        /// Holds the decrypted licence text after its eight-character date prefix. It is null
        /// whenever getLicenser could not read a licence.
        /// </summary>
        public static string STR_LICENSER = null;

        /// <summary>
        /// %Last_Values 
        /// </summary>
        public static string sCurFileName = "";

        /// <summary>
        /// %Last_Values 
        /// </summary>
        public static string sCurDirectory = "";
        #endregion

        #region XML ELEMENT NAME
        /// <summary>
        /// FORM POSITION AND SIZE
        /// </summary>
        public static Rectangle rDefaulSize = new Rectangle(100,100,800,600);
        /// <summary>
        /// Window bounds taken from the Form element of the defaults file by getDefaultInfo, or
        /// rDefaulSize when that file does not exist. getFrmDefaultPos returns it.
        /// </summary>
        private static Rectangle frm_Default_pos;
        /// <summary>
        /// Maximised flag kept with frm_Default_pos. It comes from the Form element's max
        /// attribute, and isFrmMax returns it.
        /// </summary>
        private static bool frm_Default_bMax = false;

        /// <summary>
        /// Element in the defaults file holding the window's left, top, Width, Height and max
        /// attributes. saveDefFrmPos writes it and readDefFrmPos reads it.
        /// </summary>
        private const string XML_EL_FRMPOS = "Form";

        /// <summary>
        /// Defaults-file element with one ToolBar_Item child per collected toolbar item. Each child
        /// has a Name attribute and inner text of True or False.
        /// </summary>
        private const string XML_EL_TOOLBAR = "ToolBar";

        /// <summary>
        /// Attributes of Start_End_Info that carry the plate's dStart and dEnd values as doubles in
        /// the current culture's number format.
        /// </summary>
        private const string XML_START_RATE = "startLineRate";
        private const string XML_END_RATE = "endLineRate";

        /// <summary>
        /// Root name of the list file beside the executable. getListFromSettings paths are built as
        /// this name, a slash and a list element such as Solvent or DateFMT.
        /// </summary>
        public const string XML_SETTINGS_TLCEDITOR = "TLCEditor";
        private const string XML_SETTINGS_SOLVENT = "Solvent";
        private const string XML_SETTINGS_DETECT = "Detect";
        private const string XML_SETTINGS_DTFMT = "DateFMT";

        /// <summary>
        /// List elements under that root which feed getSpotNameList and getLaneNameList.
        /// </summary>
        private const string XML_SETTINGS_SPOTNAME = "SpotName";
        private const string XML_SETTINGS_LANENAME = "LaneName";

        /// <summary>
        /// Attribute on the root of every file this class creates, set to TLCEDITOR_VERSION when
        /// the file is first made.
        /// </summary>
        public const string XML_VERSION = "Version";

        /// <summary>
        /// DEFAULT PLATE INFORMATION
        /// </summary>
        private const string XML_EL_PLATE = "Plate";
        /// <summary>
        /// Child elements of Plate. makeAPlateXML writes them in this order and readPltInfo
        /// requires each of them.
        /// </summary>
        private const string XML_EL_PLATE_SE = "Start_End_Info";
        private const string XML_EL_PLATE_BORDER = "Border_Info";
        private const string XML_EL_PLATE_SPOTLABEL = "Label_Info";
        private const string XML_EL_PLATE_LANE = "Lane_Info";
        private const string XML_EL_PLATE_ANNO = "Anno_Info";

        /// <summary>
        /// DEFAULT SPOT INFORMATION
        /// </summary>
        private const string XML_EL_SPOT = "Spot";

        /// <summary>
        /// Plate attribute holding the lane count. readPltInfo reads it first, then replaces it
        /// with the inner text of Lane_Info.
        /// </summary>
        private const string XML_PLT_LANES = "Lanes";

        /// <summary>
        /// Optional on read. When either attribute is absent, readPltInfo keeps COPY_PLT_DEF_W or
        /// COPY_PLT_DEF_H.
        /// </summary>
        private const string XML_PLT_COPYW = "CopyPlateWidth";
        private const string XML_PLT_COPYH = "CopyPlateHeight";

        /// <summary>
        /// Width and height ranges for the copy size, with defaults. The defaults fill iCopyPlateW
        /// and iCopyPlateH for fresh settings and for files that lack the attributes.
        /// </summary>
        public const Int32 COPY_PLT_MIN_W = 48;
        public const Int32 COPY_PLT_MIN_H = 100;
        public const Int32 COPY_PLT_MAX_W = 1052;
        public const Int32 COPY_PLT_MAX_H = 1000;
        public const Int32 COPY_PLT_DEF_W = 150;
        public const Int32 COPY_PLT_DEF_H = 300;

        /// <summary>
        /// Plate attribute for bUsePLTDefSize. readPltInfo treats a missing attribute as true.
        /// </summary>
        private const string XML_PLT_USECOPYWH = "UseDefinePLTSize";

        /// <summary>
        /// Optional plate size attributes. When absent, readPltInfo uses PRINT_PLT_DEF_W and
        /// PRINT_PLT_DEF_H.
        /// </summary>
        private const string XML_PLT_W = "PlateWidth";
        private const string XML_PLT_H = "PlateHeight";

        /// <summary>
        /// Inclusive plate-size ranges. The default pair below also seeds fresh settings in
        /// getDefaultInfo.
        /// </summary>
        public const Int32 PRINT_PLT_MIN_W = 0;
        public const Int32 PRINT_PLT_MAX_W = 200;
        public const Int32 PRINT_PLT_MIN_H = 0;
        public const Int32 PRINT_PLT_MAX_H = 287;

        public const Int32 PRINT_PLT_DEF_W = 50;
        public const Int32 PRINT_PLT_DEF_H = 150;

        /// <summary>
        /// Element and attribute names of each entry in the ToolBar section.
        /// </summary>
        private const string XML_TOOLBAR_ITEM = "ToolBar_Item";
        private const string XML_TOOLBAR_NAME = "Name";

        /// <summary>
        /// Common 
        /// </summary>
        private const string XML_COLOR = "Color";
        /// <summary>
        /// Width and style attribute names shared by Start_End_Info, Border_Info, Lane_Info,
        /// Anno_Info and a spot's Border child.
        /// </summary>
        private const string XML_LINE_WIDTH = "lineWidth";
        private const string XML_LINE_STYLE = "lineStyle";

        /// <summary>
        /// READ xml from setting file Element Name
        /// </summary>
        private const string XML_EL_SETTINGS = "TLCEditor_Settings";
        /// <summary>
        /// Attribute names shared by several elements. Start_End_Info uses the first two, Plate
        /// uses plateMargin, and Label_Info, Anno_Info and Spot use the font, width and height
        /// names.
        /// </summary>
        private const string XML_SE_DISTANCE = "Start_End_Min_Distance";
        private const string XML_SE_MARGIN = "Start_End_Margin";
        private const string XML_PLT_MARGIN = "plateMargin";
        private const string XML_FONT_SIZE = "FontSize";
        private const string XML_FONT = "FontName";
        private const string XML_WIDTH = "Width";
        private const string XML_HEIGHT = "Height";

        /// <summary>
        /// PLATE ANNO READ xml from TLC file Element Name
        /// </summary>
        private const string XML_ANNO_SHOW = "annoShow";
        /// <summary>
        /// Anno_Info attributes, where each annotation text has its own show flag. dtValue is
        /// written only when makeAPlateXML is called with bDt true.
        /// </summary>
        private const string XML_SOLVENT_SHOW = "solventShow";
        private const string XML_SOLVENT_STR = "solvent";
        private const string XML_DETECT_SHOW = "detectShow";
        private const string XML_DETECT_STR = "detect";
        private const string XML_USER_SHOW = "userShow";
        private const string XML_USER_STR = "user";
        private const string XML_DTSTAMP_SHOW = "dtShow";
        private const string XML_DTSTAMP_STR = "dtFormat";
        private const string XML_DTSTAMP_VALUE = "dtValue";

        /// <summary>
        /// Form attributes. left and top also place the annotation inside Anno_Info.
        /// </summary>
        private const string XML_WIN_BE_MAX = "max";
        private const string XML_LEFT = "left";
        private const string XML_TOP = "top";
        private const string XML_COMM_SHOW = "commShow";
        private const string XML_COMM_STR = "comments";

        /// <summary>
        /// SPOT READ xml from setting file Element Name
        /// </summary>
        private const string XML_SPOT_LABEL = "Label";
        /// <summary>
        /// Attributes on a Spot element. Name is also the ToolBar_Item key attribute, with the same
        /// text.
        /// </summary>
        private const string XML_SPOT_LANENO = "Lane";
        private const string XML_SPOT_NAME = "Name";
        private const string XML_SPOT_TYPE = "Type";

        /// <summary>
        /// Attributes on a spot's Type child. The element's inner text is the spot type ID.
        /// </summary>
        private const string XML_SPOT_FILL = "Fill";
        private const string XML_SPOT_GRAD = "Gratation";
        private const string XML_GRAD_MODE = "gradMode";
        private const string XML_GRAD_COLOR = "gradColor";
        private const string XML_TRANS = "Transparence";

        private const string XML_SPOT_BORDER = "Border";

        /// <summary>
        /// Rf child of a Spot. Show and LabelShow are attributes, and the inner text is the RF
        /// value written with TLCPlate.RF_FORMAT.
        /// </summary>
        private const string XML_SPOT_RF = "Rf";
        private const string XML_SPOT_SHOW = "Show";

        /// <summary>
        /// When this attribute is absent, both spot readers set bLabelShowing to false.
        /// </summary>
        private const string XML_LABEL_SHOW = "LabelShow";


        /// <summary>
        /// DEF SPOT POINT ITEMS
        /// </summary>
        private const string XML_POINT_ITEMS = "PointItems";
        /// <summary>
        /// A PointItems element with Point children, each carrying x and y. It is written only for
        /// spot types that TLCSpotBase does not report as system spots.
        /// </summary>
        private const string XML_POINT = "Point";
        private const string XML_POINT_X = "x";
        private const string XML_POINT_Y = "y";

        /// <summary>
        /// TLC FILE ELEMENT
        /// </summary>
        private const string XML_EL_FILE = "TLCEditor";
        /// <summary>
        /// Children of the TLCEditor root in a .tlc document: Spots holds Spot elements, and
        /// LaneName holds Lane elements with Index and Name attributes.
        /// </summary>
        private const string XML_EL_SPOTLIST = "Spots";

        private const string XML_EL_LANELIST = "LaneName";
        private const string XML_EL_LANE = "Lane";
        private const string XML_LANE_NO = "Index";
        private const string XML_LANE_NAME = "Name";

        #endregion

        #region Drawing Constant
        /// <summary>
        /// Edge length in pixels of the shape previews drawn in the spot type combo boxes.
        /// </summary>
        private const int SPOT_SIZE_IN_COMBOBOX = 14;

        /// <summary>
        /// LINE_NONE means no line. Values 1 to 5 pick LINE_DASHSTYLES[n - 1] once init has run:
        /// LINE_SOLID gives Solid and LINE_DASH gives Dash. In initLineStyleCombox each value is
        /// also the item index.
        /// </summary>
        public const int LINE_NONE = 0;
        public const int LINE_SOLID = 1;
        public const int LINE_DOT = 2;
        public const int LINE_DASHDOTDOT = 3;
        public const int LINE_DASHDOT = 4;
        public const int LINE_DASH = 5;

        /// <summary>
        /// Shape-only codes, distinct from the combined shape and fill codes that follow.
        /// </summary>
        public const int SPOT_STYLE_RECT = 1;
        public const int SPOT_STYLE_CIRCLE = 2;
        public const int SPOT_STYLE_TRIANGLE_UP = 3;
        public const int SPOT_STYLE_TRIANGLE_DOWN = 4;

        /// <summary>
        /// Shape-plus-fill/border codes 1 to 12. cbTypeBorder_DrawItem draws item index i as code i
        /// + 1, and setSelectedSpotType turns each code into a system shape ID and a border style.
        /// </summary>
        public const int SPOT_STYLE_CIRCLE_FILL = 1;
        public const int SPOT_STYLE_CIRCLE_BORDER = 2;
        public const int SPOT_STYLE_CIRCLE_BOTH = 3;
        public const int SPOT_STYLE_RECT_FILL = 4;
        public const int SPOT_STYLE_RECT_BORDER = 5;
        public const int SPOT_STYLE_RECT_BOTH = 6;
        public const int SPOT_STYLE_TRIANGLE_UP_FILL = 7;
        public const int SPOT_STYLE_TRIANGLE_UP_BORDER = 8;
        public const int SPOT_STYLE_TRIANGLE_UP_BOTH = 9;
        public const int SPOT_STYLE_TRIANGLE_DOWN_FILL = 10;
        public const int SPOT_STYLE_TRIANGLE_DOWN_BORDER = 11;
        public const int SPOT_STYLE_TRIANGLE_DOWN_BOTH = 12;

        /// <summary>
        /// Gradient codes 1 to 4. They map to LINEARGRAD[n - 1] and to the entry order in
        /// initLGradCombox, which is why both are 1-based.
        /// </summary>
        public const int SPOT_GRAD_V = 1;
        public const int SPOT_GRAD_H = 2;
        public const int SPOT_GRAD_L = 3;
        public const int SPOT_GRAD_R = 4;

        public const int SPOT_SAMPLE_SIZE = 15;

        /// <summary>
        /// Lower bound for TLCPlate.dSpotTempNum. The spot readers raise a smaller stored value to
        /// this and use it when the value is missing; it is also the first choice in the count
        /// combo box.
        /// </summary>
        public const int SPOT_TEMP_NUM = 10;

        /// <summary>
        /// Fixed palette filled by init. Index i is the colour of item i in initColorCombox, and
        /// index 12, one past the end, is the More... entry.
        /// </summary>
        private static Color[] ARRCOLORLIST = new Color[12];
        #endregion

        //--------------------------------------------Constant
        public static void init()
        {
            // Fills the three lookup arrays, which start out holding zero values (Color.Empty, and
            // the first enum member). It has to run before getLineStyle, getGradMode, the
            // line-style and colour combo boxes, their paint handlers, and the fill and gradient
            // colour setters.
            LINE_DASHSTYLES[0] = DashStyle.Solid;
            LINE_DASHSTYLES[1] = DashStyle.Dot;
            LINE_DASHSTYLES[2] = DashStyle.DashDotDot;
            LINE_DASHSTYLES[3] = DashStyle.DashDot;
            LINE_DASHSTYLES[4] = DashStyle.Dash;
            //-------------------
            LINEARGRAD[0] = LinearGradientMode.Vertical;
            LINEARGRAD[1] = LinearGradientMode.Horizontal;
            LINEARGRAD[2] = LinearGradientMode.ForwardDiagonal;
            LINEARGRAD[3] = LinearGradientMode.BackwardDiagonal;
            //-------------------
            ARRCOLORLIST[0] = Color.LightGray;
            ARRCOLORLIST[1] = Color.Black;
            ARRCOLORLIST[2] = Color.Blue;
            ARRCOLORLIST[3] = Color.LightBlue;
            ARRCOLORLIST[4] = Color.DeepSkyBlue;
            ARRCOLORLIST[5] = Color.Yellow;
            ARRCOLORLIST[6] = Color.Khaki;
            ARRCOLORLIST[7] = Color.Red;
            ARRCOLORLIST[8] = Color.LightPink;
            ARRCOLORLIST[9] = Color.LightGreen;
            ARRCOLORLIST[10] = Color.Aqua;
            ARRCOLORLIST[11] = Color.White;
        }

        /// <summary>
        /// Also used as the caption of every message box this class shows.
        /// </summary>
        public static String getAppName()
        {
            return TLCEDITOR_TITLE;
        }

        public static String getCopyRight1()
        {
            return TLCEDITOR_COPYRIGHT1;
        }

        public static String getCopyRight2()
        {
            return TLCEDITOR_COPYRIGHT2;
        }

        public static string getCompanyName()
        {
            return TLCEDITOR_GARROVEL;
        }

        public static string getCopyRightStartYear()
        {
            return TLCEDITOR_COPYRIGHT_START_YEAR;
        }

        public static String getShortCopyRight()
        {
            return TLCEDITOR_SHORT_COPYRIGHT;
        }

        public static String getAppVersion()
        {
            return TLCEDITOR_VERSION;
        }
        #region LINE
        /// <summary>
        /// Five dash styles indexed by LINE_* value minus one, filled by init.
        /// </summary>
        private static DashStyle[] LINE_DASHSTYLES = new DashStyle[5];
        /// <summary>
        /// get line style
        /// </summary>
        /// <param name="nStyle"></param>
        /// <returns></returns>
        public static DashStyle getLineStyle(int nStyle)
        {
            // Clamps the code into 1..Length before indexing. For example, LINE_NONE (0) becomes 1
            // and returns Solid, and 9 becomes 5 and returns Dash, so no value reaches an
            // out-of-range index.
            int n = nStyle;
            if (nStyle<1)
            {
                n = 1;
            }
            if (nStyle>LINE_DASHSTYLES.Length)
            {
                n = LINE_DASHSTYLES.Length;
            }
            return LINE_DASHSTYLES[n - 1];
        }

        #endregion

        #region GRAD
        /// <summary>
        /// Public gradient table filled by init in the order Vertical, Horizontal, ForwardDiagonal,
        /// BackwardDiagonal, matching SPOT_GRAD_V to SPOT_GRAD_R.
        /// </summary>
        public static LinearGradientMode[] LINEARGRAD = new LinearGradientMode[4];
        /// <param name="nGMode"></param>
        /// <returns></returns>
        public static LinearGradientMode getGradMode(int nGMode)
        {
            // Same clamping as getLineStyle. SPOT_GRAD_H (2) gives Horizontal, and 0 or negative
            // gives Vertical.
            int n = nGMode;
            if (n<1)
            {
                n = 1;
            }
            if (n>LINEARGRAD.Length)
            {
                n = LINEARGRAD.Length;
            }
            return LINEARGRAD[n - 1];
        }
        #endregion

        #region COMBOX INIT

        /// <summary>
        /// initLineWidthCombox
        /// </summary>
        /// <param name="cbBox"></param>
        /// <param name="iDefault"></param>
        public static void initLineWidthCombox(ComboBox cbBox, int iDefault)
        {
            // The items are the widths 1 to LINE_MAX_WIDTH, so the index is the width minus one. A
            // default of 3 selects the third item; a default outside 1..5 makes the SelectedIndex
            // setter throw.
            initNumCombox(cbBox, 1, LINE_MAX_WIDTH, iDefault - 1);
        }

        /// <summary>
        /// Largest selectable line width. The readers also cap stored border, lane, start/end and
        /// annotation widths at this value, so older files with larger widths still fit the width
        /// combo boxes.
        /// </summary>
        private const int LINE_MAX_WIDTH = 5;

        public static void drawLineStyleCombox(ComboBox cbBox, DrawItemEventArgs e)
        {
            // Paint routine for initLineStyleCombox items. Index 0 is the NONE entry and gets only
            // its background; index k from 1 to 5 draws LINE_DASHSTYLES[k - 1], matching LINE_*
            // value k. The sample line is vertically centred and runs from 2 px in to 10 px short
            // of the box width.
            e.DrawBackground();
            if (e.Index < 0)
            {
                return;
            }
            Pen pen = new Pen(System.Drawing.Color.Black, 1);
            int yValue = e.Bounds.Y + e.Bounds.Height / 2;
            Point p1 = new Point(e.Bounds.X + 2, yValue);
            Point p2 = new Point(e.Bounds.X + cbBox.Size.Width - 10, yValue);
            if (e.Index > 0 && e.Index <= LINE_DASHSTYLES.Length)
            {
                pen.DashStyle = LINE_DASHSTYLES[e.Index - 1];
                e.Graphics.DrawLine(pen, p1, p2);
            }
            e.DrawFocusRectangle();
            pen.Dispose();
        }
        /// <summary>
        /// drawLineStyleTsCombox
        /// </summary>
        /// <param name="cbBox"></param>
        /// <param name="e"></param>
        public static void drawLineStyleTsCombox(ComboBox cbBox, DrawItemEventArgs e)
        {
            // Paint routine for initLineStyleTsCombox, which has no NONE entry. Index k draws
            // LINE_DASHSTYLES[k], so a selected index corresponds to LINE_* value k + 1.
            e.DrawBackground();
            if (e.Index < 0)
            {
                return;
            }
            Pen pen = new Pen(System.Drawing.Color.Black, 1);
            int yValue = e.Bounds.Y + e.Bounds.Height / 2;
            Point p1 = new Point(e.Bounds.X + 2, yValue);
            Point p2 = new Point(e.Bounds.X + cbBox.Size.Width - 10, yValue);
            if (e.Index>=0 && e.Index < LINE_DASHSTYLES.Length)
            {
                pen.DashStyle = LINE_DASHSTYLES[e.Index];
                e.Graphics.DrawLine(pen, p1, p2);
            }
            e.DrawFocusRectangle();
            pen.Dispose();
        }

        /// <summary>
        /// color combox
        /// </summary>
        /// <param name="cbBox"></param>
        public static void initColorCombox(ComboBox cbBox)
        {
            // The items are the integers 0 to 11 plus a final More... string, and cbColor_DrawItem
            // paints each by its index. SelectedIndex is therefore the palette index that
            // setSelectedSpotFillColor and setSelectedSpotGradColor expect, and 12 makes them open
            // the colour dialog. DrawItem only fires because DrawMode is set to OwnerDrawFixed.
            cbBox.Items.Clear();
            cbBox.ItemHeight = 20;
            cbBox.DropDownStyle = ComboBoxStyle.DropDownList;
            cbBox.DrawMode = DrawMode.OwnerDrawFixed;
            cbBox.DrawItem += new DrawItemEventHandler(cbColor_DrawItem);

            for (int i = 0; i < ARRCOLORLIST.Length; i++)
            {
                cbBox.Items.Add(i);
            }
            cbBox.Items.Add("More...");
            cbBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Spot Type Combox
        /// </summary>
        /// <param name="cbBox"></param>
        /// <param name="sType"></param>
        public static void initSpotTypeCombox(ComboBox cbBox,string sType)
        {
            cbBox.Items.Clear();
            cbBox.DropDownStyle = ComboBoxStyle.DropDownList;
            cbBox.DrawMode = DrawMode.OwnerDrawFixed;
            cbBox.DrawItem += new DrawItemEventHandler(cbType_DrawItem);
            // The items are the type IDs from getSpotInterIDList in list order. iIndex counts from
            // 1, and iSelIdx stays 1 unless an ID equals sType. With IDs A, B, C and sType B,
            // iSelIdx becomes 2 and SelectedIndex 1. The list must hold at least one ID for the
            // selection to be valid.
            int iIndex=1;
            int iSelIdx = 1;
            string[] list=TLCSpotBase.getSpotInterIDList(null);
            foreach (String ss in list)
            {                
                cbBox.Items.Add(ss);
                if (sType == ss)
                {
                    iSelIdx = iIndex;
                }
                iIndex++;
            }
            cbBox.SelectedIndex = iSelIdx-1;
        }

        /// <summary>
        /// spot type and border
        /// </summary>
        /// <param name="cbBox"></param>
        public static void initSpotTypeBorderCombox(ComboBox cbBox)
        {
            // Item values 1 to 12 are the SPOT_STYLE_*_FILL/BORDER/BOTH codes, so the selected
            // index plus one is the code that setSelectedSpotType accepts as a number.
            cbBox.Items.Clear();
            cbBox.ItemHeight = 20;
            cbBox.DropDownStyle = ComboBoxStyle.DropDownList;
            cbBox.DrawMode = DrawMode.OwnerDrawFixed;
            cbBox.DrawItem += new DrawItemEventHandler(cbTypeBorder_DrawItem);
            cbBox.Items.Add(1);
            cbBox.Items.Add(2);
            cbBox.Items.Add(3);
            cbBox.Items.Add(4);
            cbBox.Items.Add(5);
            cbBox.Items.Add(6);
            cbBox.Items.Add(7);
            cbBox.Items.Add(8);
            cbBox.Items.Add(9);
            cbBox.Items.Add(10);
            cbBox.Items.Add(11);
            cbBox.Items.Add(12);
            cbBox.SelectedIndex = 0;
        }

        public static void initLGradCombox(ComboBox cbBox, int iMode)
        {
            // The labels follow the LINEARGRAD order, and iMode is a 1-based SPOT_GRAD_* code.
            // SPOT_GRAD_H therefore selects index 1, and iMode must lie in 1..4.
            cbBox.Items.Clear();
            cbBox.DropDownStyle = ComboBoxStyle.DropDownList;

            cbBox.Items.Add("Top to Bottom");
            cbBox.Items.Add("Left to Right");
            cbBox.Items.Add("Left Top to Right Bottom");
            cbBox.Items.Add("RIght Top to Left Bottom");

            cbBox.SelectedIndex = iMode - 1;
        }

        public static void initLineStyleTsCombox(ComboBox cbBox)
        {
            // Holds only the five dash styles and starts on Solid. It is painted by
            // drawLineStyleTsCombox.
            cbBox.Items.Clear();
            cbBox.ItemHeight = 20;
            cbBox.DropDownStyle = ComboBoxStyle.DropDownList;
            cbBox.DrawMode = DrawMode.OwnerDrawFixed;
            cbBox.DrawItem += new DrawItemEventHandler(tSCbLStyle_DrawItem);
            for (int i = 0; i < LINE_DASHSTYLES.Length; i++)
            {
                cbBox.Items.Add(LINE_DASHSTYLES[i]);
            }
            cbBox.SelectedIndex = 0;
        }

        public static void initLineStyleCombox(ComboBox cbBox)
        {
            // The NONE entry comes first, so each item index equals its LINE_* value. No selection
            // is made here; the overload below sets one.
            cbBox.Items.Clear();
            cbBox.DropDownStyle = ComboBoxStyle.DropDownList;
            cbBox.DrawMode = DrawMode.OwnerDrawFixed;
            cbBox.DrawItem += new DrawItemEventHandler(cbLStyle_DrawItem);
            cbBox.Items.Add(LINE_STYLE_NONE);
            for (int i = 0; i < LINE_DASHSTYLES.Length; i++)
            {
                cbBox.Items.Add(LINE_DASHSTYLES[i]);
            }
        }
        /// <summary>
        /// initLineStyleCombox
        /// </summary>
        /// <param name="cbBox"></param>
        /// <param name="iDefault"></param>
        public static void initLineStyleCombox(ComboBox cbBox, int iDefault)
        {
            initLineStyleCombox(cbBox);
            // iDefault is a LINE_* value used directly as the index, valid from 0 (NONE) to 5.
            cbBox.SelectedIndex = iDefault;
        }

        /// <summary>
        /// Text of the item at index 0 of initLineStyleCombox.
        /// </summary>
        private const string LINE_STYLE_NONE = "NONE";
        /// <summary>
        /// initRFCombox
        /// </summary>
        /// <param name="cbBox"></param>
        /// <param name="sDef"></param>
        public static void initRFCombox(ComboBox cbBox,String sDef)
        {
            // Adds 101 entries, 0 to 1 in steps of 0.01, formatted with TLCPlate.RF_FORMAT.
            // Setting Text on a DropDownList selects the entry with the same text, so sDef must
            // use that format to be found.
            cbBox.Items.Clear();
            cbBox.DropDownStyle=ComboBoxStyle.DropDownList;
            cbBox.FormatString="N2";
            for (int i = 0; i <= 100; i++)
            {
                cbBox.Items.Add((i / 100.0).ToString(TLCPlate.RF_FORMAT));
            }
            cbBox.Text = sDef;
        }
        /// <summary>
        /// initLanesCombox
        /// </summary>
        /// <param name="cbBox"></param>
        /// <param name="nMin"></param>
        /// <param name="nMax"></param>
        /// <param name="nDefLanes"></param>
        public static void initLanesCombox(ComboBox cbBox, int nMin, int nMax, int nDefLanes)
        {
            // Turns a lane count into an offset from nMin. For example, nMin 1 and a default of 6
            // give index 5. The default must lie within nMin..nMax.
            int nDefIndex = nDefLanes - nMin;//6,1 
            initNumCombox(cbBox, nMin, nMax, nDefIndex);
        }

        /// <summary>
        /// initHWCombox
        /// </summary>
        /// <param name="cbBox"></param>
        /// <param name="nMin"></param>
        /// <param name="nMax"></param>
        /// <param name="nDefHW"></param>
        public static void initHWCombox(ComboBox cbBox, int nMin, int nMax, int nDefHW)
        {
            // Same offset rule for a size value: a default equal to nMin selects the first item.
            initNumCombox(cbBox, nMin, nMax, nDefHW - nMin);
        }

        /// <summary>
        /// initNumCombox
        /// </summary>
        /// <param name="cbBox"></param>
        /// <param name="nMin"></param>
        /// <param name="nMax"></param>
        /// <param name="nDefIdx"></param>
        private static void initNumCombox(ComboBox cbBox, int nMin, int nMax, int nDefIdx)
        {
            // Items are the integers nMin to nMax inclusive, shown with the N0 format. nDefIdx is
            // a zero-based offset from nMin and must be within the item count.
            cbBox.Items.Clear();
            cbBox.DropDownStyle = ComboBoxStyle.DropDownList;
            cbBox.FormatString = "N0";
            for (int i = nMin; i <= nMax; i++)
            {
                cbBox.Items.Add(i);
            }
            cbBox.SelectedIndex = nDefIdx;
        }

        /// <summary>
        /// initSolventCombox
        /// </summary>
        /// <param name="cbBox"></param>
        /// <param name="sDef"></param>
        public static void initSolventCombox(ComboBox cbBox, string sDef)
        {
            // The list comes from the file beside the executable. When that file or list is
            // absent, the box ends up empty and nothing is selected.
            System.Collections.ArrayList sList = getSolventList();
            initStrCombox(cbBox, sList, sDef);
        }
        /// <summary>
        /// initDetectCombox
        /// </summary>
        /// <param name="cbBox"></param>
        /// <param name="sDef"></param>
        public static void initDetectCombox(ComboBox cbBox, string sDef)
        {
            // Same as initSolventCombox but reads the Detect list.
            System.Collections.ArrayList sList = getDetectList();
            initStrCombox(cbBox, sList, sDef);
        }
        /// <summary>
        /// initDTFmtCombox
        /// </summary>
        /// <param name="cbBox"></param>
        /// <param name="sDef"></param>
        public static void initDTFmtCombox(ComboBox cbBox, string sDef)
        {
            // Fills the box from the DateFMT list and selects sDef when present.
            System.Collections.ArrayList sList = getDTFormatList();
            initStrCombox(cbBox, sList, sDef);
        }
        /// <summary>
        /// initStrCombox
        /// </summary>
        /// <param name="cbBox"></param>
        /// <param name="arrStr"></param>
        /// <param name="sDef"></param>
        public static void initStrCombox(ComboBox cbBox, ArrayList arrStr, string sDef)
        {
            // Uses ordinal string equality, so sDef must match an entry exactly, including case.
            // It selects sDef when found, otherwise the first item; an empty list leaves the box
            // without a selection.
            cbBox.Items.Clear();
            cbBox.DropDownStyle = ComboBoxStyle.DropDownList;
            bool bFound = false;
            for (int i = 0; i < arrStr.Count; i++)
            {
                cbBox.Items.Add(arrStr[i]);
                if (sDef ==  (string)arrStr[i])
                {
                    cbBox.Text = sDef;
                    bFound = true;
                }
            }
            if (!bFound && cbBox.Items.Count >= 1)
            {
                cbBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Adapts the DrawItem event to the shared paint routine, using the sender as the box whose
        /// width sets the line length.
        /// </summary>
        private static void cbLStyle_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cbBox = (ComboBox)sender;
            drawLineStyleCombox(cbBox, e);
        }

        /// <summary>
        /// Adapts the DrawItem event to drawLineStyleTsCombox.
        /// </summary>
        private static void tSCbLStyle_DrawItem(object sender, DrawItemEventArgs e)
        {
            ComboBox cbBox = (ComboBox)sender;
            drawLineStyleTsCombox(cbBox, e);
        }

        private static void cbTypeBorder_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The switch uses e.Index + 1 because the items hold the 1-based SPOT_STYLE_* codes.
            // Each shape is a 14 px figure placed 5 px right and 1 px down inside the item. Fills
            // are light grey and borders are 2 px black.
            e.DrawBackground();
            if (e.Index < 0)
            {
                return;
            }
            SolidBrush grayBrush = new SolidBrush(System.Drawing.Color.LightGray);
            Pen pen = new Pen(System.Drawing.Color.Black, 2);
            Pen penLight = new Pen(System.Drawing.Color.LightGray, 1);
            float xPos, xPos2, xPPS;

            int d = SPOT_SIZE_IN_COMBOBOX;
            int pX = e.Bounds.X + 5;
            int pY = e.Bounds.Y + 1;
            switch (e.Index+1)
            {
                case SPOT_STYLE_CIRCLE_BORDER:
                    e.Graphics.DrawEllipse(pen, pX, pY, d, d);
                    break;
                case SPOT_STYLE_CIRCLE_FILL:
                    e.Graphics.FillEllipse(grayBrush, pX, pY, d, d);
                    break;
                case SPOT_STYLE_CIRCLE_BOTH:
                    e.Graphics.FillEllipse(grayBrush, pX, pY, d, d);
                    e.Graphics.DrawEllipse(pen, pX, pY, d, d);
                    break;
                case SPOT_STYLE_RECT_BORDER:
                    e.Graphics.DrawRectangle(pen, pX, pY, d, d);
                    break;
                case SPOT_STYLE_RECT_FILL:
                    e.Graphics.FillRectangle(grayBrush, pX, pY, d, d);
                    break;
                case SPOT_STYLE_RECT_BOTH:
                    e.Graphics.FillRectangle(grayBrush, pX, pY, d, d);
                    e.Graphics.DrawRectangle(pen, pX, pY, d, d);
                    break;
                case SPOT_STYLE_TRIANGLE_UP_BORDER:
                    e.Graphics.DrawLine(pen, pX + d / 2, pY, pX, pY + d);
                    e.Graphics.DrawLine(pen, pX + d / 2, pY, pX + d, pY + d);
                    e.Graphics.DrawLine(pen, pX, pY + d, pX + d, pY + d);
                    break;
                case SPOT_STYLE_TRIANGLE_UP_FILL:
                    xPos = pX + d / 2; xPos2 = xPos;
                    // Fills the upward triangle one pixel row at a time, widening each side by
                    // xPPS per row. With d = 14, d / 2 is 7 and xPPS is 0.5, so row i spans i
                    // pixels and row 13 runs from pX + 0.5 to pX + 13.5. The border lines close
                    // the base at pY + d.
                    xPPS = (float)(d / 2) / d;
                    for (int i = 0; i < d; i++)
                    {
                        e.Graphics.DrawLine(penLight, xPos, pY + i, xPos2, pY + i);
                        xPos = xPos - xPPS;
                        xPos2 = xPos2 + xPPS;
                    }
                    break;
                case SPOT_STYLE_TRIANGLE_UP_BOTH:
                    xPos = pX + d / 2; xPos2 = xPos;
                    xPPS = (float)(d / 2) / d;
                    for (int i = 0; i < d; i++)
                    {
                        e.Graphics.DrawLine(penLight, xPos, pY + i, xPos2, pY + i);
                        xPos = xPos - xPPS;
                        xPos2 = xPos2 + xPPS;
                    }
                    e.Graphics.DrawLine(pen, pX + d / 2, pY, pX, pY + d);
                    e.Graphics.DrawLine(pen, pX + d / 2, pY, pX + d, pY + d);
                    e.Graphics.DrawLine(pen, pX, pY + d, pX + d, pY + d);
                    break;
                case SPOT_STYLE_TRIANGLE_DOWN_BORDER:
                    e.Graphics.DrawLine(pen, pX, pY, pX + d / 2, pY + d);
                    e.Graphics.DrawLine(pen, pX + d, pY, pX + d / 2, pY + d);
                    e.Graphics.DrawLine(pen, pX, pY, pX + d, pY);
                    break;
                case SPOT_STYLE_TRIANGLE_DOWN_FILL:
                    // The downward triangle starts at full width on the top row and narrows by 0.5
                    // px per side per row. With d = 14, row i spans 14 - i pixels, down to 1 px on
                    // row 13.
                    xPos = pX; xPos2 = xPos + d;
                    xPPS = (float)(d / 2) / d;
                    for (int i = 0; i < d; i++)
                    {
                        e.Graphics.DrawLine(penLight, xPos, pY + i, xPos2, pY + i);
                        xPos = xPos + xPPS;
                        xPos2 = xPos2 - xPPS;
                    }
                    break;
                case SPOT_STYLE_TRIANGLE_DOWN_BOTH:
                    xPos = pX; xPos2 = xPos + d;
                    xPPS = (float)(d / 2) / d;
                    for (int i = 0; i < d; i++)
                    {
                        e.Graphics.DrawLine(penLight, xPos, pY + i, xPos2, pY + i);
                        xPos = xPos + xPPS;
                        xPos2 = xPos2 - xPPS;
                    }
                    e.Graphics.DrawLine(pen, pX, pY, pX + d / 2, pY + d);
                    e.Graphics.DrawLine(pen, pX + d, pY, pX + d / 2, pY + d);
                    e.Graphics.DrawLine(pen, pX, pY, pX + d, pY);
                    break;
                default:
                    break;
            }
            // Brushes and pens are created and disposed on every paint, so no GDI objects outlive
            // the event.
            grayBrush.Dispose(); grayBrush = null;
            pen.Dispose(); pen = null;
            penLight.Dispose(); penLight = null;
        }

        private static void cbColor_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Unlike the other paint handlers, a negative index returns before the background is
            // drawn.
            if (e.Index < 0)
            {
                return;
            }
            e.DrawBackground();
            int dxy = 2;
            // Indices 0 to 11 get a swatch of the palette colour, inset 2 px on every side.
            // Anything past the palette is the More... entry and is drawn as text.
            if (e.Index < ARRCOLORLIST.Length)
            {
                SolidBrush brush = new SolidBrush(ARRCOLORLIST[e.Index]);
                e.Graphics.FillRectangle(brush, e.Bounds.X + dxy, e.Bounds.Y + dxy, e.Bounds.Width - 2 * dxy, e.Bounds.Height - 2 * dxy);
                brush.Dispose();
            }
            else
            {
                SolidBrush brush = new SolidBrush(System.Drawing.Color.Black);
                Font fnt = new Font("", 8);
                e.Graphics.DrawString("More...", fnt, brush, e.Bounds.X + dxy, e.Bounds.Y + dxy);
                fnt.Dispose();
                brush.Dispose();
            }
            
            e.DrawFocusRectangle();
        }

        private static void cbType_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Fetches the ID list again on each paint and uses the same source as
            // initSpotTypeCombox, so item indices line up while that list is unchanged. Every
            // preview is drawn with a border and a black fill, whatever the spot's own colours
            // are.
            e.DrawBackground();
            if (e.Index < 0)
            {
                return;
            }
            int iSize = SPOT_SIZE_IN_COMBOBOX;

            int nXPos = e.Bounds.X + 5;
            int nYPos = e.Bounds.Y + 1;
            String[] s = TLCSpotBase.getSpotInterIDList(null);
            if (e.Index < s.Length)
            {
	            String sType = (String)s[e.Index];
                TLCSpotBase.drawInfo dInfo = new TLCSpotBase.drawInfo();
                dInfo.bBorder=true;
                dInfo.bFill=true;
                dInfo.clrFillColor = System.Drawing.Color.Black;

                Rectangle r = new Rectangle(nXPos, nYPos, iSize, iSize);
                TLCSpotBase.draw(r, sType, e.Graphics, dInfo);
            }
        }

        #endregion

        #region Read/Save Default Setting
        /// <summary>
        /// Spot attribute that records TLCPlate.dSpotTempNum. The readers adopt it only while that
        /// value is still 0.
        /// </summary>
        private const string XML_SPOT_MAX_TEMPNUM = "SpotNumInTemp";

        private static string getDefSettingFileName()
        {
            // Per-user defaults file inside a TLCEditor folder under LocalApplicationData.
            // createDefSettingFile creates the folder when it is missing.
            return getDefSettingFolder() + "\\" + DEFAULT_FILE_NAME;
        }
        private static string getSettingFileName()
        {
            // Path of the list file in the executable's folder. This class only reads it.
            return Application.StartupPath + "\\" + SETTINGS_FILE_NAME;
        }

        private static string getDefSettingFolder()
        {
            string sFolder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            return sFolder + "\\" + DEFAULT_FOLDER_NAME;
        }

        public static void getDefaultInfo(out TLCPlate.sPlatInfo aPlt, out TLCPlate.sSpotInfo aSpot)
        {
            // When the defaults file exists, the form, plate and spot settings are read from it.
            // Otherwise hard-coded defaults are built and written out, so the next start reads
            // them from disk.
            TLCPlate.sPlatInfo tmpPlt = new TLCPlate.sPlatInfo();
            TLCPlate.sSpotInfo tmpSpot = new TLCPlate.sSpotInfo();
            // Cleared so that readSpotInfo adopts SpotNumInTemp from the file. If the file does
            // not exist, the else branch sets it to SPOT_TEMP_NUM.
            TLCPlate.dSpotTempNum = 0;
            String tmpFileName = getDefSettingFileName();
            if (File.Exists(tmpFileName))
            {
                XmlDocument xmlDoc = new XmlDocument();
                // The Form, Plate and Spot elements must exist under the settings root. The Form
                // element and its max attribute are read without null checks, unlike the plate and
                // spot readers, which catch their own errors.
                xmlDoc.Load(tmpFileName);
                XmlNode settings = xmlDoc.SelectSingleNode(XML_EL_SETTINGS);
                XmlNode xmlTmp;
                //-----------------------------------------------------------Read FormInfo
                xmlTmp = settings.SelectSingleNode(XML_EL_FRMPOS);
                frm_Default_pos = readDefFrmPos(xmlTmp);
                frm_Default_bMax = Convert.ToBoolean(xmlTmp.Attributes[XML_WIN_BE_MAX].Value);
                //-----------------------------------------------------------Read PlateInfo
                xmlTmp = settings.SelectSingleNode(XML_EL_PLATE);
                tmpPlt = readPltInfo(xmlTmp);
                //-----------------------------------------------------------Read SpotInfo
                xmlTmp = settings.SelectSingleNode(XML_EL_SPOT);
                tmpSpot = readSpotInfo(xmlTmp);
                // The stored type goes through convertIDFromType here and in getSpotTempInfo, but
                // not when a spot is read from a .tlc document.
                tmpSpot.sType = TLCSpotBase.convertIDFromType(tmpSpot.sType);
                //-----------------------------------------------------------
            }
            else
            {
                // Fresh defaults: the window uses rDefaulSize, the plate gets margins, 1 px lines,
                // 3 lanes and the default copy and print sizes, and the spot gets a 20×20 shape
                // with a blue-to-white vertical gradient and a 2 px solid red border.
                frm_Default_pos = rDefaulSize;
                frm_Default_bMax = false;
                //-----------------------------------------------------------plate
                tmpPlt.clrSEColor = System.Drawing.Color.Black;
                tmpPlt.iSEWidth = 1;
                tmpPlt.clrBGColor = System.Drawing.Color.White;
                tmpPlt.nPlateMargin = 20;
                tmpPlt.clrBorderColor = System.Drawing.Color.Black;
                tmpPlt.iBorderLineWidth = 1;
                tmpPlt.bEdited = false;
                tmpPlt.dEnd = 10;
                tmpPlt.dStart = 10;
                tmpPlt.nRfFontSize = 8;
                tmpPlt.sRFFontName = "";
                tmpPlt.nRfWidth = 60;
                tmpPlt.nRfHeight = 16;
                tmpPlt.clrRfFontColor = System.Drawing.Color.Black;

                tmpPlt.iDistanceSE = 50;
                tmpPlt.iMinMargin = 20;
                tmpPlt.iLanes = 3;

                tmpPlt.iCopyPlateW = COPY_PLT_DEF_W;
                tmpPlt.iCopyPlateH = COPY_PLT_DEF_H;
                tmpPlt.bUsePLTDefSize = true;
                tmpPlt.iPlateW = PRINT_PLT_DEF_W;
                tmpPlt.iPlateH = PRINT_PLT_DEF_H;

                tmpPlt.clrLaneLineColor = System.Drawing.Color.LightGray;
                tmpPlt.iLaneLineWidth = 1;
                tmpPlt.iLaneLineStyle = LINE_DOT;
                tmpPlt.bEdited = true;


                tmpPlt.bAnnoShow = false;
                tmpPlt.nAnnoLeft = 10;
                tmpPlt.nAnnoTop = 10;
                tmpPlt.bShowSolvent = true;
                tmpPlt.sAnnoSolvent = "";
                tmpPlt.bShowDetect = true;
                tmpPlt.sAnnoDetect = "";
                tmpPlt.bShowUser = true;
                tmpPlt.sAnnoUser = "";
                tmpPlt.bShowTimeStamp = true;
                tmpPlt.sAnnoDTFormat = "yyyy/MM/dd HH:mm:ss";
                tmpPlt.fAnnoFont = System.Windows.Forms.Control.DefaultFont;
                tmpPlt.bShowComment = false;
                tmpPlt.sAnnoFreeComment = "";
                tmpPlt.clrAnnoColor = System.Drawing.Color.Black;
                tmpPlt.nAnnoBoderWidth = 1;
                tmpPlt.sAnnoCurStr = "";

                tmpPlt.nCurSeedIndex = 0;

                tmpSpot.sLabel = "";
                tmpSpot.iLaneNo = 1;
                tmpSpot.clrLabelColor = System.Drawing.Color.Black;
                tmpSpot.fLabelFont = System.Windows.Forms.Control.DefaultFont;
                tmpSpot.sName = "";
                // The default shape is the first entry of getSpotSysLocInterIDList, so that list
                // must not be empty.
                string[] tmpAr = TLCSpotBase.getSpotSysLocInterIDList();
                tmpSpot.sType = tmpAr[0];
                tmpSpot.nHeight = 20;
                tmpSpot.nWidth = 20;
                tmpSpot.bFill = true;
                tmpSpot.bGradient = true;
                tmpSpot.gradMode = SPOT_GRAD_V;
                tmpSpot.clrFillColor = System.Drawing.Color.Blue;
                tmpSpot.clrGradColor = System.Drawing.Color.White;
                tmpSpot.nBorderStyle = LINE_SOLID;
                tmpSpot.clrBorderColor = System.Drawing.Color.Red;
                tmpSpot.nBorderSize = 2;
                tmpSpot.nTransparence = 70;
                tmpSpot.dRF = 0;
                tmpSpot.bRFShowing = true;
                tmpSpot.bLabelShowing = true;

                // Written before saveDefInfo because makeSpotXML stores TLCPlate.dSpotTempNum in
                // the SpotNumInTemp attribute.
                TLCPlate.dSpotTempNum = SPOT_TEMP_NUM;

                // Writing the defaults here means every later save helper finds a complete file.
                saveDefInfo(frm_Default_bMax ,frm_Default_pos,tmpPlt, tmpSpot);
            }
            aPlt = tmpPlt;
            aSpot = tmpSpot;
        }

        private static void saveDefInfo(bool bMax, Rectangle rFrmRect, TLCPlate.sPlatInfo aPlt, TLCPlate.sSpotInfo aSpot)
        {
            // Each of the three helpers loads, edits and saves the file separately, replacing only
            // its own section.
            saveDefFrmPos(bMax, frm_Default_pos);
            saveDefPltInfo(aPlt);
            saveSpotInfo(aSpot);
        }

        public static void saveToolBarsInfo()
        {
            // Needs hToolBars from initCollectAllToolBarItems. The ToolBar section is replaced as
            // a whole, and its items follow Hashtable enumeration order; readToolBarInfo matches
            // entries by name, so that order does not matter.
            String tmpFileName = getDefSettingFileName();
            createDefSettingFile(tmpFileName, XML_EL_SETTINGS, XML_VERSION);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(tmpFileName);
            XmlNode settings = xmlDoc.SelectSingleNode(XML_EL_SETTINGS);
            XmlNode xmlTmp = settings.SelectSingleNode(XML_EL_TOOLBAR);
            if (xmlTmp != null)
            {
                settings.RemoveChild(xmlTmp);
            }
            XmlElement tmpEle = xmlDoc.CreateElement(XML_EL_TOOLBAR);
            foreach (string sName in hToolBars.Keys)
            {
                XmlElement xmlItem = xmlDoc.CreateElement(XML_TOOLBAR_ITEM);
                xmlItem.SetAttribute(XML_TOOLBAR_NAME, sName);
                Boolean bVis = (Boolean)hToolBars[sName];
                xmlItem.InnerText = bVis.ToString();
                tmpEle.AppendChild(xmlItem);
            }
            settings.AppendChild(tmpEle);
            xmlDoc.Save(tmpFileName);
        }

        public static void readToolBarInfo()
        {
            // bArray stays true unless at least one stored name matches a collected item. For
            // example, a file with no ToolBar section, or only unknown names, keeps every item
            // visible and then writes the current table back.
            bool bArray = true;
            String tmpFileName = getDefSettingFileName();
            if (File.Exists(tmpFileName))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(tmpFileName);
                XmlNode settings = xmlDoc.SelectSingleNode(XML_EL_SETTINGS);
                XmlNode xmlTmp = settings.SelectSingleNode(XML_EL_TOOLBAR);
                if (xmlTmp != null)
                {
                    foreach (XmlNode node in xmlTmp)
                    {
                        // Each entry needs a Name attribute and True or False as its text.
                        // Otherwise this line or Boolean.Parse throws, because nothing here
                        // catches errors.
                        string sName = node.Attributes[XML_TOOLBAR_NAME].Value;
                        Boolean bVis = Boolean.Parse(node.InnerText);
                        if (hToolBars.ContainsKey(sName))
                        {
                            hToolBars[sName] = bVis;
                            bArray = false;
                        }
                    }
                }
            }
            if (bArray)
            {
                saveToolBarsInfo();
            }
        }

        public static void saveSpotInfo(TLCPlate.sSpotInfo aSpot)
        {
            // Replaces only the Spot section of the defaults file and leaves the Form, Plate and
            // ToolBar sections untouched.
            String tmpFileName = getDefSettingFileName();
            createDefSettingFile(tmpFileName, XML_EL_SETTINGS, XML_VERSION);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(tmpFileName);
            XmlNode settings = xmlDoc.SelectSingleNode(XML_EL_SETTINGS);
            XmlNode xmlTmp = settings.SelectSingleNode(XML_EL_SPOT);
            if (xmlTmp != null)
            {
                settings.RemoveChild(xmlTmp);
            }
            XmlElement tmpEle = makeSpotXML(xmlDoc, aSpot);
            settings.AppendChild(tmpEle);
            xmlDoc.Save(tmpFileName);
        }

        public static XmlElement makeSpotXML(XmlDocument aXML, TLCPlate.sSpotInfo aSpot)
        {
            String tmpColor;
            XmlElement tmpChild;
            // Builds a Spot element: label, lane, name, colour and font are attributes; Type,
            // Border and Rf are child elements; the current TLCPlate.dSpotTempNum is written as
            // SpotNumInTemp. readAndSetSpotInfo and readSpotInfo read this same layout back.
            XmlElement tmpEle = aXML.CreateElement(XML_EL_SPOT);
            tmpEle.SetAttribute(XML_SPOT_LABEL, aSpot.sLabel);
            tmpEle.SetAttribute(XML_SPOT_LANENO, aSpot.iLaneNo.ToString());
            tmpEle.SetAttribute(XML_SPOT_NAME, aSpot.sName);
            tmpColor = getColorValueString(aSpot.clrLabelColor);
            tmpEle.SetAttribute(XML_COLOR, tmpColor);
            tmpEle.SetAttribute(XML_FONT, aSpot.fLabelFont.Name);
            tmpEle.SetAttribute(XML_FONT_SIZE, aSpot.fLabelFont.Size.ToString());
            tmpEle.SetAttribute(XML_SPOT_MAX_TEMPNUM, TLCPlate.dSpotTempNum.ToString());
            //-----------------------------------
            tmpChild = aXML.CreateElement(XML_SPOT_TYPE);
            tmpChild.SetAttribute(XML_HEIGHT, aSpot.nHeight.ToString());
            tmpChild.SetAttribute(XML_WIDTH, aSpot.nWidth.ToString());
            tmpChild.SetAttribute(XML_SPOT_FILL, aSpot.bFill.ToString());
            tmpColor = getColorValueString(aSpot.clrFillColor);
            tmpChild.SetAttribute(XML_COLOR, tmpColor);
            tmpChild.SetAttribute(XML_SPOT_GRAD, aSpot.bGradient.ToString());
            tmpChild.SetAttribute(XML_GRAD_MODE, aSpot.gradMode.ToString());
            tmpColor = getColorValueString(aSpot.clrGradColor);
            tmpChild.SetAttribute(XML_GRAD_COLOR, tmpColor);
            tmpChild.SetAttribute(XML_TRANS, aSpot.nTransparence.ToString());
            tmpChild.InnerText = aSpot.sType;
            tmpEle.AppendChild(tmpChild);
            //-----------------------------------
            tmpChild = aXML.CreateElement(XML_SPOT_BORDER);
            tmpChild.SetAttribute(XML_LINE_STYLE, aSpot.nBorderStyle.ToString());
            tmpColor = getColorValueString(aSpot.clrBorderColor);
            tmpChild.SetAttribute(XML_COLOR, tmpColor);
            tmpChild.SetAttribute(XML_LINE_WIDTH, aSpot.nBorderSize.ToString());
            tmpEle.AppendChild(tmpChild);
            //-----------------------------------
            tmpChild = aXML.CreateElement(XML_SPOT_RF);
            tmpChild.SetAttribute(XML_SPOT_SHOW, aSpot.bRFShowing.ToString());
            tmpChild.SetAttribute(XML_LABEL_SHOW, aSpot.bLabelShowing.ToString());
            tmpChild.InnerText = aSpot.dRF.ToString(TLCPlate.RF_FORMAT);
            tmpEle.AppendChild(tmpChild);

            // Only spot types that are not system spots carry their outline points. A system spot
            // is stored by ID alone, and its points come from the built-in definition when it is
            // read.
            TLCSpotBase.struSpotDef sdef = TLCSpotBase.getDefSpotInfo(aSpot.sType);
            if (!TLCSpotBase.isSystemSpot(sdef.sID))//系统定义只用保存ID，这样可以节约空间。参数自动从定义取得。
            {
                tmpChild = aXML.CreateElement(XML_POINT_ITEMS);
                foreach (System.Drawing.Point p in sdef.arrPTs)
                {
                    XmlElement itemEle = aXML.CreateElement(XML_POINT);
                    itemEle.SetAttribute(XML_POINT_X, p.X.ToString());
                    itemEle.SetAttribute(XML_POINT_Y, p.Y.ToString());
                    tmpChild.AppendChild(itemEle);
                }
            }
            tmpEle.AppendChild(tmpChild);
            return tmpEle;
        }

        private static TLCPlate.sSpotInfo readAndSetSpotInfo(XmlNode aNode,bool bNewOrOverWriteWhenLoc)
        {
            // Reads a Spot element from a document. When a PointItems child exists, the shape
            // definition is also registered in TLCSpotBase. bNewOrOverWriteWhenLoc decides whether
            // a local ID keeps its local type or is rewritten to the document type.
            TLCPlate.sSpotInfo tmpSpot = new TLCPlate.sSpotInfo();
            try
            {
                tmpSpot.sLabel = aNode.Attributes[XML_SPOT_LABEL].Value;
                tmpSpot.iLaneNo = Convert.ToInt32(aNode.Attributes[XML_SPOT_LANENO].Value);
                tmpSpot.sName = aNode.Attributes[XML_SPOT_NAME].Value;
                tmpSpot.clrLabelColor = getColorFromStr(aNode.Attributes[XML_COLOR].Value);
                tmpSpot.fLabelFont = new Font(aNode.Attributes[XML_FONT].Value, float.Parse(aNode.Attributes[XML_FONT_SIZE].Value));
                XmlNode xmlTmp;//READ
                try
                {
                    // Only the first spot read after dSpotTempNum was cleared sets it, and later
                    // spots leave it alone.
                    if (TLCPlate.dSpotTempNum == 0)
                    {
                        String sTemp = aNode.Attributes[XML_SPOT_MAX_TEMPNUM].Value;
                        int nTempNum = Convert.ToInt32(sTemp);
                        // Stored counts below SPOT_TEMP_NUM are raised: 5 becomes 10, while 25
                        // stays 25. A missing or non-numeric value lands in the catch, which sets
                        // 10 when nothing is set yet.
                        if (nTempNum < SPOT_TEMP_NUM)
                        {
                            nTempNum = SPOT_TEMP_NUM;
                        }
                        TLCPlate.dSpotTempNum = nTempNum;
                    }
                }
                catch (Exception)
                {
                    if (TLCPlate.dSpotTempNum == 0)
                    {
                        TLCPlate.dSpotTempNum = SPOT_TEMP_NUM;
                    }
                }
                xmlTmp = aNode.SelectSingleNode(XML_SPOT_TYPE);
                tmpSpot.nHeight = Convert.ToInt32(xmlTmp.Attributes[XML_HEIGHT].Value);
                tmpSpot.nWidth = Convert.ToInt32(xmlTmp.Attributes[XML_WIDTH].Value);
                tmpSpot.bFill = Convert.ToBoolean(xmlTmp.Attributes[XML_SPOT_FILL].Value);
                tmpSpot.clrFillColor = getColorFromStr(xmlTmp.Attributes[XML_COLOR].Value);
                tmpSpot.bGradient = Convert.ToBoolean(xmlTmp.Attributes[XML_SPOT_GRAD].Value);
                tmpSpot.gradMode = Convert.ToInt32(xmlTmp.Attributes[XML_GRAD_MODE].Value);
                tmpSpot.clrGradColor = getColorFromStr(xmlTmp.Attributes[XML_GRAD_COLOR].Value);
                tmpSpot.nTransparence = Convert.ToInt32(xmlTmp.Attributes[XML_TRANS].Value);
                // uuid keeps the raw type ID for the lookups below, because tmpSpot.sType may be
                // rewritten further down.
                String uuid = xmlTmp.InnerText;
                tmpSpot.sType = xmlTmp.InnerText;

                xmlTmp = aNode.SelectSingleNode(XML_SPOT_BORDER);
                tmpSpot.nBorderStyle = Convert.ToInt32(xmlTmp.Attributes[XML_LINE_STYLE].Value);
                tmpSpot.clrBorderColor = getColorFromStr(xmlTmp.Attributes[XML_COLOR].Value);
                tmpSpot.nBorderSize = Convert.ToInt32(xmlTmp.Attributes[XML_LINE_WIDTH].Value);
                // Border widths above LINE_MAX_WIDTH are capped, so a stored width of 8 becomes 5
                // and matches the width combo boxes.
                if (tmpSpot.nBorderSize > LINE_MAX_WIDTH)
                {
                    tmpSpot.nBorderSize = LINE_MAX_WIDTH;//old version max value is 10,So shold be represent the max value in V300 because of the contron carantee point.
                }

                xmlTmp = aNode.SelectSingleNode(XML_SPOT_RF);
                tmpSpot.bRFShowing = Convert.ToBoolean(xmlTmp.Attributes[XML_SPOT_SHOW].Value);
                //if exist labelshow attribute, show label, else not show.
                if (xmlTmp.Attributes[XML_LABEL_SHOW] == null)
                {
                    tmpSpot.bLabelShowing = false;
                }
                else
                {
                    tmpSpot.bLabelShowing = Convert.ToBoolean(xmlTmp.Attributes[XML_LABEL_SHOW].Value);
                }

                // The RF text is parsed with the current culture. It was written with RF_FORMAT
                // under the culture that was current at save time.
                tmpSpot.dRF = Convert.ToDouble(xmlTmp.InnerText);

                // PointItems present: the points define the shape. A definition keyed by this ID
                // is built and registered through setHSpotDef, with its file name resolved from
                // the ID.
                xmlTmp = aNode.SelectSingleNode(XML_POINT_ITEMS);
                if (xmlTmp != null)
                {
                    bool bLocSpot = TLCSpotBase.isLocSpotID(uuid);
                    TLCSpotBase.struSpotDef sDef = new TLCSpotBase.struSpotDef();
                    sDef.dTension = 0f;
                    sDef.sName = "";
                    sDef.sFileName = TLCSpotBase.getLocXMLFNameByID(uuid);
                    sDef.sID = uuid;
                    // A local ID the user agreed to keep is registered as a local type. Any other
                    // ID has its local prefix replaced by the document prefix in both the
                    // definition ID and the spot's sType, so the spot refers to the registered
                    // definition.
                    if (bLocSpot && bNewOrOverWriteWhenLoc == true)
                    {
                        sDef.sType = TLCSpotBase.S_SPOTTYPE_LOC;
                    }
                    else
                    {
                        sDef.sID = sDef.sID.Replace(TLCSpotBase.S_SPOTTYPE_LOC, TLCSpotBase.S_SPOTTYPE_DAT);
                        tmpSpot.sType = tmpSpot.sType.Replace(TLCSpotBase.S_SPOTTYPE_LOC, TLCSpotBase.S_SPOTTYPE_DAT);
                        sDef.sType = TLCSpotBase.S_SPOTTYPE_DAT;

                    }

                    XmlNodeList xmlTmpList = xmlTmp.SelectNodes(XML_POINT);
                    System.Drawing.Point[] tmpArr = new System.Drawing.Point[xmlTmpList.Count];
                    int n = 0;
                    foreach (XmlNode xNode in xmlTmpList)
                    {
                        System.Drawing.Point tmpPTDef = new System.Drawing.Point();
                        tmpPTDef.X = Convert.ToInt32(xNode.Attributes[XML_POINT_X].Value);
                        tmpPTDef.Y = Convert.ToInt32(xNode.Attributes[XML_POINT_Y].Value);
                        tmpArr[n++] = tmpPTDef;
                    }
                    sDef.arrPTs = tmpArr;
                    TLCSpotBase.setHSpotDef(sDef);
                }
                else
                {
                    // Without points, the type ID goes through changeTypeV20ToV30 so that it
                    // becomes a current ID.
                    tmpSpot.sType = TLCSpotBase.changeTypeV20ToV30(tmpSpot.sType);
                }
            }
            catch 
            {
            }
            // If any required attribute or child is missing or malformed, the silent catch ends
            // reading there. The fields after the failure keep their default values, and the
            // partly filled struct is still returned.
            return tmpSpot;
        }
        private static TLCPlate.sSpotInfo readSpotInfo(XmlNode aNode)
        {
            // Same field reading as readAndSetSpotInfo, without the point handling or definition
            // registration. It is used for the defaults and template files, whose callers convert
            // sType themselves.
            TLCPlate.sSpotInfo tmpSpot = new TLCPlate.sSpotInfo();
            try
            {
                tmpSpot.sLabel = aNode.Attributes[XML_SPOT_LABEL].Value;
                tmpSpot.iLaneNo = Convert.ToInt32(aNode.Attributes[XML_SPOT_LANENO].Value);
                tmpSpot.sName = aNode.Attributes[XML_SPOT_NAME].Value;
                tmpSpot.clrLabelColor = getColorFromStr(aNode.Attributes[XML_COLOR].Value);
                tmpSpot.fLabelFont = new Font(aNode.Attributes[XML_FONT].Value, float.Parse(aNode.Attributes[XML_FONT_SIZE].Value));
                XmlNode xmlTmp;//READ
                try
                {
                    if (TLCPlate.dSpotTempNum == 0)
                    {
                        String sTemp = aNode.Attributes[XML_SPOT_MAX_TEMPNUM].Value;
                        int nTempNum = Convert.ToInt32(sTemp);
                        if (nTempNum < SPOT_TEMP_NUM)
                        {
                            nTempNum = SPOT_TEMP_NUM;
                        }
                        TLCPlate.dSpotTempNum = nTempNum;
                    }
                }
                catch (Exception)
                {
                    if (TLCPlate.dSpotTempNum == 0)
                    {
                        TLCPlate.dSpotTempNum = SPOT_TEMP_NUM;
                    }
                }
                xmlTmp = aNode.SelectSingleNode(XML_SPOT_TYPE);
                tmpSpot.nHeight = Convert.ToInt32(xmlTmp.Attributes[XML_HEIGHT].Value);
                tmpSpot.nWidth = Convert.ToInt32(xmlTmp.Attributes[XML_WIDTH].Value);
                tmpSpot.bFill = Convert.ToBoolean(xmlTmp.Attributes[XML_SPOT_FILL].Value);
                tmpSpot.clrFillColor = getColorFromStr(xmlTmp.Attributes[XML_COLOR].Value);
                tmpSpot.bGradient = Convert.ToBoolean(xmlTmp.Attributes[XML_SPOT_GRAD].Value);
                tmpSpot.gradMode = Convert.ToInt32(xmlTmp.Attributes[XML_GRAD_MODE].Value);
                tmpSpot.clrGradColor = getColorFromStr(xmlTmp.Attributes[XML_GRAD_COLOR].Value);
                tmpSpot.nTransparence = Convert.ToInt32(xmlTmp.Attributes[XML_TRANS].Value);
                String uuid = xmlTmp.InnerText;
                tmpSpot.sType = xmlTmp.InnerText;

                xmlTmp = aNode.SelectSingleNode(XML_SPOT_BORDER);
                tmpSpot.nBorderStyle = Convert.ToInt32(xmlTmp.Attributes[XML_LINE_STYLE].Value);
                tmpSpot.clrBorderColor = getColorFromStr(xmlTmp.Attributes[XML_COLOR].Value);
                tmpSpot.nBorderSize = Convert.ToInt32(xmlTmp.Attributes[XML_LINE_WIDTH].Value);
                if (tmpSpot.nBorderSize > LINE_MAX_WIDTH)
                {
                    tmpSpot.nBorderSize = LINE_MAX_WIDTH;//old version max value is 10,So shold be represent the max value in V300 because of the contron carantee point.
                }

                xmlTmp = aNode.SelectSingleNode(XML_SPOT_RF);
                tmpSpot.bRFShowing = Convert.ToBoolean(xmlTmp.Attributes[XML_SPOT_SHOW].Value);
                //if exist labelshow attribute, show label, else not show.
                if (xmlTmp.Attributes[XML_LABEL_SHOW] == null)
                {
                    tmpSpot.bLabelShowing = false;
                }
                else
                {
                    tmpSpot.bLabelShowing = Convert.ToBoolean(xmlTmp.Attributes[XML_LABEL_SHOW].Value);
                }

                tmpSpot.dRF = Convert.ToDouble(xmlTmp.InnerText);
            }
            catch
            {
            }
            return tmpSpot;
        }
        /// <param name="aNode"></param>
        /// <returns></returns>
        private static TLCPlate.sPlatInfo readPltInfo(XmlNode aNode)
        {
            TLCPlate.sPlatInfo tmpPlt=new TLCPlate.sPlatInfo();
            try
            {
                //Background Color
                tmpPlt.clrBGColor = getColorFromStr(aNode.Attributes[XML_COLOR].Value);
                tmpPlt.nPlateMargin = Convert.ToInt32(aNode.Attributes[XML_PLT_MARGIN].Value);
                // This lane count is replaced below by the inner text of Lane_Info, which wins
                // whenever both parse.
                tmpPlt.iLanes = Convert.ToInt32(aNode.Attributes[XML_PLT_LANES].Value);

                #region COPYPLATE LOAD
                //Copyplate 初期化
                tmpPlt.iCopyPlateW = COPY_PLT_DEF_W;
                tmpPlt.iCopyPlateH = COPY_PLT_DEF_H;
                tmpPlt.bUsePLTDefSize = true;

                // Optional attributes: the defaults set just above stay in place when an attribute
                // is absent, so files without the copy or plate size still load.
                if (aNode.Attributes[XML_PLT_COPYW] != null )
                {
                    tmpPlt.iCopyPlateW = Convert.ToInt32(aNode.Attributes[XML_PLT_COPYW].Value);
                }

                if (aNode.Attributes[XML_PLT_COPYH] != null)
                {
                    tmpPlt.iCopyPlateH = Convert.ToInt32(aNode.Attributes[XML_PLT_COPYH].Value);
                }

                if (aNode.Attributes[XML_PLT_USECOPYWH] != null)
                {
                    tmpPlt.bUsePLTDefSize = Convert.ToBoolean(aNode.Attributes[XML_PLT_USECOPYWH].Value);
                }
                #endregion

                #region PLATE WIDTH
                //PLATESIZE 初期化
                tmpPlt.iPlateW = PRINT_PLT_DEF_W;
                tmpPlt.iPlateH = PRINT_PLT_DEF_H;

                if (aNode.Attributes[XML_PLT_W] != null)
                {
                    tmpPlt.iPlateW = Convert.ToInt32(aNode.Attributes[XML_PLT_W].Value);
                }

                if (aNode.Attributes[XML_PLT_H] != null)
                {
                    tmpPlt.iPlateH = Convert.ToInt32(aNode.Attributes[XML_PLT_H].Value);
                }
                #endregion
                XmlNode xmlTmp = aNode.SelectSingleNode(XML_EL_PLATE_SE); //read start end infor
                tmpPlt.clrSEColor = getColorFromStr(xmlTmp.Attributes[XML_COLOR].Value);
                tmpPlt.iSEWidth = Convert.ToInt32(xmlTmp.Attributes[XML_LINE_WIDTH].Value);
                // Caps the start/end line width at LINE_MAX_WIDTH, so a stored 8 becomes 5. The
                // border, lane and annotation widths below are capped the same way.
                if (tmpPlt.iSEWidth > LINE_MAX_WIDTH)
                {
                    tmpPlt.iSEWidth = LINE_MAX_WIDTH;//针对V2.0 最大值可以选择到10的数据
                }
                tmpPlt.dStart = Convert.ToDouble(xmlTmp.Attributes[XML_START_RATE].Value);
                tmpPlt.dEnd = Convert.ToDouble(xmlTmp.Attributes[XML_END_RATE].Value);
                tmpPlt.iDistanceSE = Convert.ToInt32(xmlTmp.Attributes[XML_SE_DISTANCE].Value);
                tmpPlt.iMinMargin = Convert.ToInt32(xmlTmp.Attributes[XML_SE_MARGIN].Value);

                xmlTmp = aNode.SelectSingleNode(XML_EL_PLATE_BORDER);       // read plate Border
                tmpPlt.clrBorderColor = getColorFromStr(xmlTmp.Attributes[XML_COLOR].Value);
                tmpPlt.iBorderLineWidth = Convert.ToInt32(xmlTmp.Attributes[XML_LINE_WIDTH].Value);
                if (tmpPlt.iBorderLineWidth > LINE_MAX_WIDTH)
                {
                    tmpPlt.iBorderLineWidth = LINE_MAX_WIDTH;//针对V2.0 最大值可以选择到10的数据
                }

                xmlTmp = aNode.SelectSingleNode(XML_EL_PLATE_SPOTLABEL);
                tmpPlt.clrRfFontColor = getColorFromStr(xmlTmp.Attributes[XML_COLOR].Value);
                tmpPlt.nRfFontSize = Convert.ToInt32(xmlTmp.Attributes[XML_FONT_SIZE].Value);
                tmpPlt.sRFFontName = xmlTmp.Attributes[XML_FONT].Value;
                tmpPlt.nRfWidth = Convert.ToInt32(xmlTmp.Attributes[XML_WIDTH].Value);
                tmpPlt.nRfHeight = Convert.ToInt32(xmlTmp.Attributes[XML_HEIGHT].Value);

                xmlTmp = aNode.SelectSingleNode(XML_EL_PLATE_LANE);         // read lane
                tmpPlt.clrLaneLineColor = getColorFromStr(xmlTmp.Attributes[XML_COLOR].Value);
                tmpPlt.iLaneLineWidth = Convert.ToInt32(xmlTmp.Attributes[XML_LINE_WIDTH].Value);
                if (tmpPlt.iLaneLineWidth > LINE_MAX_WIDTH)
                {
                    tmpPlt.iLaneLineWidth = LINE_MAX_WIDTH;//针对V2.0 最大值可以选择到10的数据
                }
                tmpPlt.iLaneLineStyle = Convert.ToInt32(xmlTmp.Attributes[XML_LINE_STYLE].Value);
                // The lane count is taken from the Lane_Info text, the same value makeAPlateXML
                // writes there.
                tmpPlt.iLanes = Convert.ToInt32(xmlTmp.InnerText);


                xmlTmp = aNode.SelectSingleNode(XML_EL_PLATE_ANNO);
                tmpPlt.bAnnoShow = Convert.ToBoolean(xmlTmp.Attributes[XML_ANNO_SHOW].Value);
                tmpPlt.nAnnoLeft = Convert.ToInt32(xmlTmp.Attributes[XML_LEFT].Value);
                tmpPlt.nAnnoTop = Convert.ToInt32(xmlTmp.Attributes[XML_TOP].Value);
                tmpPlt.bShowSolvent = Convert.ToBoolean(xmlTmp.Attributes[XML_SOLVENT_SHOW].Value);
                tmpPlt.sAnnoSolvent = xmlTmp.Attributes[XML_SOLVENT_STR].Value;
                tmpPlt.bShowDetect = Convert.ToBoolean(xmlTmp.Attributes[XML_DETECT_SHOW].Value);
                tmpPlt.sAnnoDetect = xmlTmp.Attributes[XML_DETECT_STR].Value;
                tmpPlt.bShowUser = Convert.ToBoolean(xmlTmp.Attributes[XML_USER_SHOW].Value);
                tmpPlt.sAnnoUser = xmlTmp.Attributes[XML_USER_STR].Value;
                tmpPlt.bShowTimeStamp = Convert.ToBoolean(xmlTmp.Attributes[XML_DTSTAMP_SHOW].Value);
                tmpPlt.sAnnoDTFormat = xmlTmp.Attributes[XML_DTSTAMP_STR].Value;

                // dtValue is written only by makePlateXML, so plates read from the defaults file
                // get the current time. DateTime.Parse uses the current culture, the same one that
                // formatted the value on save.
                if (xmlTmp.Attributes[XML_DTSTAMP_VALUE] != null)
                {
                    tmpPlt.dtTimeStamp = DateTime.Parse(xmlTmp.Attributes[XML_DTSTAMP_VALUE].Value);
                }
                else
                {
                    tmpPlt.dtTimeStamp = DateTime.Now;
                }

                // The annotation font is rebuilt from its name and size. Style is not stored, so
                // it is lost.
                tmpPlt.fAnnoFont = new Font(xmlTmp.Attributes[XML_FONT].Value, float.Parse(xmlTmp.Attributes[XML_FONT_SIZE].Value));
                tmpPlt.bShowComment = Convert.ToBoolean(xmlTmp.Attributes[XML_COMM_SHOW].Value);
                tmpPlt.sAnnoFreeComment = xmlTmp.Attributes[XML_COMM_STR].Value;
                tmpPlt.clrAnnoColor = getColorFromStr(xmlTmp.Attributes[XML_COLOR].Value);
                tmpPlt.nAnnoBoderWidth = Convert.ToInt32(xmlTmp.Attributes[XML_LINE_WIDTH].Value);
                if (tmpPlt.nAnnoBoderWidth > LINE_MAX_WIDTH)
                {
                    tmpPlt.nAnnoBoderWidth = LINE_MAX_WIDTH;//针对V2.0 最大值可以选择到10的数据
                }
                tmpPlt.sAnnoCurStr = xmlTmp.InnerText;
            }
            catch 
            { 
            }
            // As in the spot readers, a failure anywhere returns the fields read so far, with
            // defaults for the rest.
            return tmpPlt;
        }

        private static System.Drawing.Color getColorFromStr(String sColor)
        {
            // Reads the "#0xRRGGBB" text that getColorValueString writes, skipping the first three
            // characters. For example, "#0xff8000" gives R = 255, G = 128 and B = 0. Alpha is not
            // stored, so the result is always opaque, and shorter text throws from Substring.
            int iR = Convert.ToInt16(sColor.Substring(3, 2), 16);
            int iG = Convert.ToInt16(sColor.Substring(5, 2), 16);
            int iB = Convert.ToInt16(sColor.Substring(7, 2), 16);
            return System.Drawing.Color.FromArgb(iR, iG, iB);
        }

        /// <summary>
        /// no form info
        /// </summary>
        /// <param name="aPlt"></param>
        public static void savePltInfo(TLCPlate.sPlatInfo aPlt)
        {
            // Writes the plate with its timestamp, through makePlateXML, and resets the root
            // Version attribute to TLCEDITOR_VERSION, which createDefSettingFile does only for a
            // new file.
            String tmpFileName = getDefSettingFileName();
            createDefSettingFile(tmpFileName, XML_EL_SETTINGS, XML_VERSION);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(tmpFileName);
            XmlNode settings = xmlDoc.SelectSingleNode(XML_EL_SETTINGS);
            XmlNode xmlTmp = settings.SelectSingleNode(XML_EL_PLATE);
            if (xmlTmp != null)
            {
                settings.RemoveChild(xmlTmp);
            }
            XmlElement tmpEle = makePlateXML(xmlDoc, aPlt);
            settings.AppendChild(tmpEle);
            settings.Attributes[XML_VERSION].Value = TLCEDITOR_VERSION;
            xmlDoc.Save(tmpFileName);
        }
        /// <summary>
        /// with form info
        /// </summary>
        /// <param name="aPlt"></param>
        public static void saveDefPltInfo(TLCPlate.sPlatInfo aPlt)
        {
            // Writes the plate without dtValue, through makeDefPlateXML, so reading defaults
            // always yields the current time as the timestamp.
            String tmpFileName = getDefSettingFileName();
            createDefSettingFile(tmpFileName, XML_EL_SETTINGS, XML_VERSION);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(tmpFileName);
            XmlNode settings = xmlDoc.SelectSingleNode(XML_EL_SETTINGS);
            XmlNode xmlTmp = settings.SelectSingleNode(XML_EL_PLATE);
            if (xmlTmp != null)
            {
                settings.RemoveChild(xmlTmp);
            }
            XmlElement tmpEle = makeDefPlateXML(xmlDoc, aPlt);
            settings.AppendChild(tmpEle);
            xmlDoc.Save(tmpFileName);
        }

        public static XmlElement makePlateXML(XmlDocument aXML, TLCPlate.sPlatInfo aPlt)
        {
            // Used by saveCurInfoToFile and savePltInfo, which keep the plate's timestamp.
            return makeAPlateXML(aXML, aPlt, true);
        }

        public static XmlElement makeDefPlateXML(XmlDocument aXML, TLCPlate.sPlatInfo aPlt)
        {
            // Used for the defaults file, which stores no timestamp.
            return makeAPlateXML(aXML, aPlt, false);
        }

        private static XmlElement makeAPlateXML(XmlDocument aXML, TLCPlate.sPlatInfo aPlt, Boolean bDt)
        {
            String tmpColor;
            XmlElement tmpEle;
            XmlElement tmpChild;
            //Make Plate Element
            tmpEle = aXML.CreateElement(XML_EL_PLATE);
            // Plate attributes come first, then the Start_End_Info, Border_Info, Label_Info,
            // Lane_Info and Anno_Info children. readPltInfo requires every child to be present.
            tmpEle.SetAttribute(XML_PLT_LANES, aPlt.iLanes.ToString());
            tmpColor = getColorValueString(aPlt.clrBGColor);
            tmpEle.SetAttribute(XML_COLOR, tmpColor);
            tmpEle.SetAttribute(XML_PLT_MARGIN, aPlt.nPlateMargin.ToString());

            tmpEle.SetAttribute(XML_PLT_COPYW, aPlt.iCopyPlateW.ToString());
            tmpEle.SetAttribute(XML_PLT_COPYH, aPlt.iCopyPlateH.ToString());
            tmpEle.SetAttribute(XML_PLT_USECOPYWH, aPlt.bUsePLTDefSize.ToString());

            tmpEle.SetAttribute(XML_PLT_W, aPlt.iPlateW.ToString());
            tmpEle.SetAttribute(XML_PLT_H, aPlt.iPlateH.ToString());

            //Make Plate Child Start-End
            tmpChild = aXML.CreateElement(XML_EL_PLATE_SE);
            tmpColor = getColorValueString(aPlt.clrSEColor);
            tmpChild.SetAttribute(XML_COLOR, tmpColor);
            tmpChild.SetAttribute(XML_LINE_WIDTH, aPlt.iSEWidth.ToString());
            tmpChild.SetAttribute(XML_START_RATE, aPlt.dStart.ToString());
            tmpChild.SetAttribute(XML_END_RATE, aPlt.dEnd.ToString());
            tmpChild.SetAttribute(XML_SE_DISTANCE, aPlt.iDistanceSE.ToString());
            tmpChild.SetAttribute(XML_SE_MARGIN, aPlt.iMinMargin.ToString());
            tmpEle.AppendChild(tmpChild);

            //Make Plate Child Border

            tmpChild = aXML.CreateElement(XML_EL_PLATE_BORDER);
            tmpColor = getColorValueString(aPlt.clrBorderColor);
            tmpChild.SetAttribute(XML_COLOR, tmpColor);
            tmpChild.SetAttribute(XML_LINE_WIDTH, aPlt.iBorderLineWidth.ToString());
            tmpEle.AppendChild(tmpChild);

            //Make Plate Child SpotLable
            tmpChild = aXML.CreateElement(XML_EL_PLATE_SPOTLABEL);
            tmpColor = getColorValueString(aPlt.clrRfFontColor);
            tmpChild.SetAttribute(XML_COLOR, tmpColor);
            tmpChild.SetAttribute(XML_FONT_SIZE, aPlt.nRfFontSize.ToString());
            tmpChild.SetAttribute(XML_FONT, aPlt.sRFFontName);
            tmpChild.SetAttribute(XML_WIDTH, aPlt.nRfWidth.ToString());
            tmpChild.SetAttribute(XML_HEIGHT, aPlt.nRfHeight.ToString());
            tmpEle.AppendChild(tmpChild);

            //Make Plate Child Lane
            tmpChild = aXML.CreateElement(XML_EL_PLATE_LANE);
            tmpColor = getColorValueString(aPlt.clrLaneLineColor);
            tmpChild.SetAttribute(XML_COLOR, tmpColor);
            tmpChild.SetAttribute(XML_LINE_WIDTH, aPlt.iLaneLineWidth.ToString());
            tmpChild.SetAttribute(XML_LINE_STYLE, aPlt.iLaneLineStyle.ToString());
            // The lane count is also written as the Lane_Info text, which readPltInfo prefers to
            // the Plate attribute.
            tmpChild.InnerText = aPlt.iLanes.ToString();
            tmpEle.AppendChild(tmpChild);

            tmpChild = aXML.CreateElement(XML_EL_PLATE_ANNO);
            tmpChild.SetAttribute(XML_ANNO_SHOW, aPlt.bAnnoShow.ToString());
            tmpChild.SetAttribute(XML_LEFT, aPlt.nAnnoLeft.ToString());
            tmpChild.SetAttribute(XML_TOP, aPlt.nAnnoTop.ToString());
            tmpChild.SetAttribute(XML_SOLVENT_SHOW, aPlt.bShowSolvent.ToString());
            tmpChild.SetAttribute(XML_SOLVENT_STR, aPlt.sAnnoSolvent);
            tmpChild.SetAttribute(XML_DETECT_SHOW, aPlt.bShowDetect.ToString());
            tmpChild.SetAttribute(XML_DETECT_STR, aPlt.sAnnoDetect);
            tmpChild.SetAttribute(XML_USER_SHOW, aPlt.bShowUser.ToString());
            tmpChild.SetAttribute(XML_USER_STR, aPlt.sAnnoUser);
            tmpChild.SetAttribute(XML_DTSTAMP_SHOW, aPlt.bShowTimeStamp.ToString());
            tmpChild.SetAttribute(XML_DTSTAMP_STR, aPlt.sAnnoDTFormat);

            if (bDt)
            {
                // In a custom format the "/" is replaced by the current culture's date separator.
                // DateTime.Parse in readPltInfo reads the value back under the culture current at
                // load time.
                tmpChild.SetAttribute(XML_DTSTAMP_VALUE, aPlt.dtTimeStamp.ToString("yyyy/MM/dd HH:mm:ss"));
            }

            tmpChild.SetAttribute(XML_FONT, aPlt.fAnnoFont.Name);
            tmpChild.SetAttribute(XML_FONT_SIZE, aPlt.fAnnoFont.Size.ToString());
            tmpChild.SetAttribute(XML_COMM_SHOW, aPlt.bShowComment.ToString());
            tmpChild.SetAttribute(XML_COMM_STR, aPlt.sAnnoFreeComment);
            tmpColor = getColorValueString(aPlt.clrAnnoColor);
            tmpChild.SetAttribute(XML_COLOR, tmpColor);
            tmpChild.SetAttribute(XML_LINE_WIDTH, aPlt.nAnnoBoderWidth.ToString());
            tmpChild.InnerText = aPlt.sAnnoCurStr;


            tmpEle.AppendChild(tmpChild);

            return tmpEle;
        }

        private static String getColorValueString(System.Drawing.Color aColorV)
        {
            // Writes "#0x" followed by two lowercase hex digits each for R, G and B; single digits
            // are padded with a zero. For example, Color.Blue gives "#0x0000ff". Alpha is dropped,
            // and getColorFromStr reads this layout back.
            String tmpColor="#0x";
            String tmpStr="";
            tmpStr = Convert.ToString(aColorV.R, 16);
            tmpColor += tmpStr.Length == 1 ? "0" + tmpStr : tmpStr;
            tmpStr = Convert.ToString(aColorV.G, 16);
            tmpColor += tmpStr.Length == 1 ? "0" + tmpStr : tmpStr;
            tmpStr = Convert.ToString(aColorV.B, 16);
            tmpColor += tmpStr.Length == 1 ? "0" + tmpStr : tmpStr;
            return tmpColor;
        }

        private static Rectangle readDefFrmPos(XmlNode aNode)
        {
            // If any of the four attributes is missing or non-numeric, the silent catch returns an
            // all-zero rectangle instead of throwing.
            Rectangle r = new Rectangle();
            try
            {
                int left = Convert.ToInt32(aNode.Attributes[XML_LEFT].Value);
                int top = Convert.ToInt32(aNode.Attributes[XML_TOP].Value);
                int width = Convert.ToInt32(aNode.Attributes[XML_WIDTH].Value);
                int height = Convert.ToInt32(aNode.Attributes[XML_HEIGHT].Value);
                r = new Rectangle(left, top, width, height);
            }
            catch
            {
            }
            return r;
        }

        public static void saveDefFrmPos(bool bMax,Rectangle rFrmRect)
        {
            // Replaces only the Form element. Left, Top, Width and Height are read back by
            // readDefFrmPos under the same attribute names.
            String tmpFileName = getDefSettingFileName();
            createDefSettingFile(tmpFileName, XML_EL_SETTINGS, XML_VERSION);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(tmpFileName);
            XmlNode xmlSettings = xmlDoc.SelectSingleNode(XML_EL_SETTINGS);
            XmlNode xmlTmp = xmlSettings.SelectSingleNode(XML_EL_FRMPOS);
            if (xmlTmp != null)
            {
                xmlSettings.RemoveChild(xmlTmp);
            }
            // 保存 Position
            XmlElement tmpEle = xmlDoc.CreateElement(XML_EL_FRMPOS);
            tmpEle.SetAttribute(XML_WIN_BE_MAX, bMax.ToString());
            tmpEle.SetAttribute(XML_LEFT, rFrmRect.Left.ToString());
            tmpEle.SetAttribute(XML_TOP, rFrmRect.Top.ToString());
            tmpEle.SetAttribute(XML_WIDTH, rFrmRect.Width.ToString());
            tmpEle.SetAttribute(XML_HEIGHT, rFrmRect.Height.ToString());
            xmlSettings.AppendChild(tmpEle);
            xmlDoc.Save(tmpFileName);
        }

        public static void createDefSettingFile(string sFileName, string sNode, string sVersion)
        {
            // Always makes sure the per-user settings folder exists, which both the defaults file
            // and the spot template file live in.
            string sFolder = getDefSettingFolder();
            if (!Directory.Exists(sFolder))
            {
                Directory.CreateDirectory(sFolder);
            }
            // An existing file is left as it is, including its Version attribute. A new file gets
            // only its root element and the version, and the save helpers add sections to it
            // later.
            if (!File.Exists(sFileName))
            {
                XmlDocument xmlDoc = new System.Xml.XmlDocument();
                XmlNode settings = xmlDoc.CreateNode(XmlNodeType.Element, sNode, "");
                XmlAttribute xmlAttri = xmlDoc.CreateAttribute(sVersion);
                xmlAttri.Value = TLCEDITOR_VERSION;
                settings.Attributes.Append(xmlAttri);
                xmlDoc.AppendChild(settings);
                xmlDoc.Save(sFileName);
            }
        }

        public static Rectangle getFrmDefaultPos()
        {
            // Meaningful only after getDefaultInfo has run. Before that it is an all-zero
            // rectangle.
            return frm_Default_pos;
        }

        public static bool isFrmMax()
        {
            return frm_Default_bMax;
        }



        #endregion

        #region Read Solvent,Detect Setting

        /// <summary>
        /// getDTFormatList
        /// </summary>
        /// <returns></returns>
        public static System.Collections.ArrayList getDTFormatList()
        {
            // Reads the DateFMT list from the file beside the executable.
            return TLCUtility.getListFromSettings(TLCUtility.XML_SETTINGS_TLCEDITOR + "/" + TLCUtility.XML_SETTINGS_DTFMT);
        }

        /// <summary>
        /// getSolventList
        /// </summary>
        /// <returns></returns>
        public static System.Collections.ArrayList getSolventList()
        {
            return TLCUtility.getListFromSettings(TLCUtility.XML_SETTINGS_TLCEDITOR + "/" + TLCUtility.XML_SETTINGS_SOLVENT);
        }
        /// <summary>
        /// getDetectList
        /// </summary>
        /// <returns></returns>
        public static System.Collections.ArrayList getDetectList()
        {
            return TLCUtility.getListFromSettings(TLCUtility.XML_SETTINGS_TLCEDITOR + "/" + TLCUtility.XML_SETTINGS_DETECT);
        }
        /// <summary>
        /// comox item
        /// </summary>
        /// <param name="sPath"></param>
        /// <returns></returns>
        public static System.Collections.ArrayList getListFromSettings(string sPath)
        {
            // sPath is an XPath from the document root, for example TLCEditor/Solvent. Each
            // child's InnerText is added in document order, and a missing file or node gives an
            // empty list rather than an error.
            System.Collections.ArrayList list = new System.Collections.ArrayList();

            String tmpFileName = getSettingFileName();
            if (File.Exists(tmpFileName))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(tmpFileName);
                XmlNode listNode = xmlDoc.SelectSingleNode(sPath);
                if (listNode != null)
                {
                    foreach (XmlNode node in listNode)
                    {
                        list.Add(node.InnerText);
                    }
                }
            }
            return list;
        }

        #endregion

        #region REad/Save TLC Information

        public static void setFilePathInfo(string sFNWithPath)
        {
            // An empty path clears both parts, so getFileWithPath then returns a lone backslash.
            if (sFNWithPath == "")
            {
                sCurFileName = "";
                sCurDirectory = "";
                return;
            }
            sCurFileName = getFileName(sFNWithPath);
            sCurDirectory = getFilePath(sFNWithPath);
        }

        public static string getFilePath(string sFN)
        {
            return Path.GetDirectoryName(sFN);
        }
        public static string getFileName(string sFN)
        {
            FileInfo fi = new FileInfo(sFN);
            return fi.Name;
        }

        public static string getFileWithPath()
        {
            // Joins the folder and the name with a backslash. For example, folder dir and name
            // a.tlc give dir\a.tlc.
            return sCurDirectory + "\\" + sCurFileName;
        }

        /// <param name="sFN"></param>
        /// <returns></returns>
        public static bool saveCurInfoToFile(string sFN)
        {
            // Builds a whole .tlc document from TLCPlate's current state: a TLCEditor root with a
            // Version attribute, the plate including its timestamp, every spot, and the lane
            // names. Any exception returns false.
            try
            {
                #region Initial
                XmlDocument xmlDoc = new XmlDocument();
                XmlNode xmlRoot = xmlDoc.CreateNode(XmlNodeType.Element, XML_EL_FILE, "");
                XmlAttribute xmlAttri = xmlDoc.CreateAttribute(XML_VERSION);
                xmlAttri.Value = TLCEDITOR_VERSION;
                xmlRoot.Attributes.Append(xmlAttri);
                XmlElement pltEle;
                TLCPlate.sPlatInfo aPlatInfo;
                System.Collections.Hashtable htSpot;
                XmlElement itemEle;

                #endregion

                #region Write Plate Info

                // makePlateXML includes dtValue, so the document keeps its timestamp.
                aPlatInfo = TLCPlate.getPlateInfo();
                pltEle = makePlateXML(xmlDoc, aPlatInfo);
                xmlRoot.AppendChild(pltEle);
                #endregion

                #region Write Spot List

                pltEle = xmlDoc.CreateElement(XML_EL_SPOTLIST);
                // Spots are written in Hashtable enumeration order, which is unspecified.
                // openTLCFile appends them in file order.
                htSpot = TLCPlate.getSpotInfo();
                foreach (TLCPlate.sSpotInfo aSpot in htSpot.Values)
                {
                    itemEle = makeSpotXML(xmlDoc, aSpot);
                    pltEle.AppendChild(itemEle);
                }
                xmlRoot.AppendChild(pltEle);
                #endregion

                #region Write Lane Info
                pltEle = xmlDoc.CreateElement(XML_EL_LANELIST);
                Hashtable hLaneInfo = TLCPlate.getLaneInfo();
                // Lanes are looked up by the integer keys 1 to Count, so the lane table must hold
                // contiguous keys from 1. A missing key unboxes null and throws, and the catch
                // turns that into false.
                for (int i = 1; i <= hLaneInfo.Count; i++)
                {
                    TLCPlate.sLaneInfo aLaneInfo= (TLCPlate.sLaneInfo)hLaneInfo[i];
                    itemEle = makeLaneXML(xmlDoc, aLaneInfo);
                    pltEle.AppendChild(itemEle);
                }
                xmlRoot.AppendChild(pltEle);
                #endregion

                xmlDoc.AppendChild(xmlRoot);
                // Save is the last step, so an exception in any earlier step leaves sFN unwritten.
                xmlDoc.Save(sFN);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <param name="sFNWithPath"></param>
        /// <returns></returns>
        public static bool openTLCFile(string sFNWithPath)
        {
            // Flow: load the XML, apply the plate, reset spots, undo and lanes, then read each
            // spot. A local shape not known here, or differing from the local copy, triggers a
            // question to the user. If TLCPlate rejects a spot, the previous plate and spot table
            // are restored.
            if (!File.Exists(sFNWithPath))
            {
                return false;
            }

            TLCPlate.sPlatInfo tmpPlt = new TLCPlate.sPlatInfo();
            // Snapshots taken before anything changes, used to roll back if a spot is rejected.
            TLCPlate.sPlatInfo curPlt = TLCPlate.getPlateInfo();
            Hashtable curSpot = TLCPlate.getSpotInfo();


            #region Initialize
            //new XML 
            XmlDocument xmlDoc = new XmlDocument();
            // A null resolver stops external DTDs and entities from being fetched while the
            // document loads.
            xmlDoc.XmlResolver = null;
            try
            {
                xmlDoc.Load(sFNWithPath);
            }
            catch (Exception)
            {
                return false;
            }
            //---------------------get Element
            XmlNode xmlTmp;
            // The root must be a TLCEditor element. The plate is applied right away, before any
            // spot has been checked.
            XmlNode settings = xmlDoc.SelectSingleNode(XML_EL_FILE);
            //-------------------------read Plate
            xmlTmp = settings.SelectSingleNode(XML_EL_PLATE);
            tmpPlt = readPltInfo(xmlTmp);
            TLCPlate.setPlateInfo(tmpPlt);
            TLCPlate.initSpotAndList();
            //-------------------------read Spot
            xmlTmp = settings.SelectSingleNode(XML_EL_SPOTLIST);
            // Undo is cleared because opening a document cannot be undone.
            TLCPlate.aUndoFlag = (int)TLCPlate.UNDOFLAG.NOUNDO;
            TLCPlate.initLaneAndList();
            XmlNode xmlLanes = settings.SelectSingleNode(XML_EL_LANELIST);
            // Documents without lane names fall back to TLCPlate.initLanes.
            if (xmlLanes != null && xmlLanes.ChildNodes.Count > 0)
            {
                foreach (XmlNode xmlLane in xmlLanes)
                {
                    TLCPlate.sLaneInfo tmpLaneInfo = readLaneInfo(xmlLane);
                    TLCPlate.appendLaneName(tmpLaneInfo);
                }
            }
            else
            {
                TLCPlate.initLanes();
            }
            #endregion

            bool bRet = true;
            // Caches the user's answer per local spot name, so each name triggers at most one
            // question per open, however many spots use it.
            Dictionary<String, bool> dic = new Dictionary<string, bool>();
            int seedInTLC = 0;
            foreach (XmlNode node in xmlTmp)
            {
                XmlNode s = node.SelectSingleNode(XML_SPOT_TYPE);

                String sType = s.InnerText;
                bool bLoc = false;
                if (TLCSpotBase.isLocSpotID(sType))
                {
                    // Strips the local prefix and separator from the type ID, leaving the local
                    // name used for the lookups and questions below.
                    String sLoc = sType.Substring((TLCSpotBase.S_SPOTTYPE_LOC + TLCSpotBase.S_SPOTTYPE_ID_SEP).Length);
                    if (dic.ContainsKey(sLoc))
                    {
                        bLoc = dic[sLoc];
                    }
                    else
                    {
                        // Three cases: the name is unknown here, so ask whether to load it; it is
                        // known but shaped differently, so ask whether to replace it; or it
                        // matches, so accept without asking.
                        if (!TLCSpotBase.isSameLocIDExisted(sLoc))
                        {
                            DialogResult res = MessageBox.Show("The spot(" + sLoc + ") is not defined in your computer.Do you want to load it as a pre-defined Spot?", getAppName(),  MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            bLoc = (res == DialogResult.Yes);
                            dic.Add(sLoc, bLoc);
                        }
                        else if (!TLCSpotBase.isSameShape(sLoc, node))
                        {
                            DialogResult res = MessageBox.Show("The spot(" + sLoc + ") is pre-deined but has a difference shape with yours. Do you want to replace it ?", getAppName(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            bLoc = (res == DialogResult.Yes);
                            dic.Add(sLoc, bLoc);
                        }
                        else
                        {
                            bLoc = true;
                            dic.Add(sLoc, bLoc);
                        }
                        // An accepted shape is saved locally through makeXMLAndSave. This runs
                        // only the first time the name is seen, because later spots take the
                        // cached answer.
                        if (bLoc)
                        {
                            System.Drawing.Point[] ap=getPointFromXMLChild(node);
                            TLCSpotBase.makeXMLAndSave(sLoc,ap);
                        }
                    }

                }
                // bLoc tells readAndSetSpotInfo whether to keep the local type. A declined or
                // non-local spot has its ID rewritten to the document type when it has points.
                TLCPlate.sSpotInfo tmpSpot = readAndSetSpotInfo(node, bLoc);
                // Tracks the highest seed index among the labels. With seeds 3 and 7, seedInTLC
                // becomes 7 and the next seed is set to 8 below.
                int n = TLCPlate.getSeedIndex(tmpSpot.sLabel);
                if (seedInTLC < n)
                {
                    seedInTLC = n;
                }
                // The first spot TLCPlate refuses ends the loop, and that failure triggers the
                // rollback below.
                if (!TLCPlate.appendASpot(tmpSpot))
                {
                    bRet = false;
                    break;
                }
            }
            if (bRet)
            {
                TLCPlate.reDrawAll();
                TLCPlate.setPlateEdited(false);
            }
            else
            {
                // The rollback restores only the plate and the spot table. The lanes, the undo
                // flag and any shape definitions registered during this load stay as they are now.
                TLCPlate.setPlateInfo(curPlt);
                TLCPlate.setHashSpotInfo(curSpot);
            }
            // These run on both paths. seedInTLC starts at 0, so the next seed is at least 1.
            TLCPlate.selectLastSpot();
            TLCPlate.setCurSeedIdx(seedInTLC + 1);
            return bRet;
        }

        public static System.Drawing.Point[] getPointFromXMLChild(XmlNode aNode)
        {
            // The node must have a PointItems child. Each Point becomes a System.Drawing.Point in
            // document order, and a missing x or y throws.
            XmlNode aChild = aNode.SelectSingleNode(XML_POINT_ITEMS);
            XmlNodeList xmlTmpList = aChild.SelectNodes(XML_POINT);
            System.Drawing.Point[] tmpArr = new System.Drawing.Point[xmlTmpList.Count];
            int n = 0;
            foreach (XmlNode xNode in xmlTmpList)
            {
                System.Drawing.Point tmpPTDef = new System.Drawing.Point();
                tmpPTDef.X = Convert.ToInt32(xNode.Attributes[XML_POINT_X].Value);
                tmpPTDef.Y = Convert.ToInt32(xNode.Attributes[XML_POINT_Y].Value);
                tmpArr[n++] = tmpPTDef;
            }
            return tmpArr;
        }

        public static void setSelectedSpotType(string sType, Boolean bBorder, Boolean bFill)
        {
            // Does nothing when no spot is selected. sType is either one of the numeric codes 1 to
            // 12 from initSpotTypeBorderCombox or a type ID string that is used as given.
            String tmpSpotLabel = TLCPlate.getSelectedSpot();
            if (tmpSpotLabel == null || tmpSpotLabel == "")
            {
                return;
            }
            TLCPlate.sSpotInfo tmpSpot = TLCPlate.getSpotInfoByLabel(tmpSpotLabel);
            String t = sType;

            int n = 1;//原来的Border Type
            int nT = 0;//图形类型值
            // A numeric sType maps to a system shape and a border style; a non-numeric sType skips
            // the switch, and n stays 1.
            if (int.TryParse(sType, out nT))
            {
                switch (nT)
                {
                    case SPOT_STYLE_CIRCLE_FILL: t = "T-02"; n = LINE_NONE;break;
                    // FILL codes set n to LINE_NONE. BORDER and BOTH codes keep the spot's current
                    // style, or LINE_SOLID when it has none. For example, code 5 on a borderless
                    // spot gives shape T-01 and n = 1, a solid border.
                    case SPOT_STYLE_CIRCLE_BORDER: t = "T-02"; n = tmpSpot.nBorderStyle == LINE_NONE ? LINE_SOLID : tmpSpot.nBorderStyle;break;
                    case SPOT_STYLE_CIRCLE_BOTH: t = "T-02"; n = tmpSpot.nBorderStyle == LINE_NONE ? LINE_SOLID : tmpSpot.nBorderStyle; break;

                    case SPOT_STYLE_RECT_FILL: t = "T-01"; n = LINE_NONE; break;
                    case SPOT_STYLE_RECT_BORDER: t = "T-01"; n = tmpSpot.nBorderStyle == LINE_NONE ? LINE_SOLID : tmpSpot.nBorderStyle; break;
                    case SPOT_STYLE_RECT_BOTH: t = "T-01"; n = tmpSpot.nBorderStyle == LINE_NONE ? LINE_SOLID : tmpSpot.nBorderStyle; break;

                    case SPOT_STYLE_TRIANGLE_UP_FILL: t = "T-03"; n = LINE_NONE; break;
                    case SPOT_STYLE_TRIANGLE_UP_BORDER: t = "T-03"; n = tmpSpot.nBorderStyle == LINE_NONE ? LINE_SOLID : tmpSpot.nBorderStyle; break;
                    case SPOT_STYLE_TRIANGLE_UP_BOTH: t = "T-03"; n = tmpSpot.nBorderStyle == LINE_NONE ? LINE_SOLID : tmpSpot.nBorderStyle; break;

                    case SPOT_STYLE_TRIANGLE_DOWN_FILL: t = "T-04"; n = LINE_NONE; break;
                    case SPOT_STYLE_TRIANGLE_DOWN_BORDER: t = "T-04"; n = tmpSpot.nBorderStyle == LINE_NONE ? LINE_SOLID : tmpSpot.nBorderStyle; break;
                    case SPOT_STYLE_TRIANGLE_DOWN_BOTH: t = "T-04"; n = tmpSpot.nBorderStyle == LINE_NONE ? LINE_SOLID : tmpSpot.nBorderStyle; break;

                    // An unknown number returns before anything is changed or recorded.
                    default: return;
                }
                // The system prefix and separator turn the bare shape name into a full type ID.
                t = TLCSpotBase.S_SPOTTYPE_SYS + TLCSpotBase.S_SPOTTYPE_ID_SEP + t;
            }
            tmpSpot.sType = t;
            tmpSpot.bFill = bFill;
            // bBorder false removes the border whatever n is. bFill applies independently of the
            // code, so a FILL code with bFill false yields an unfilled spot.
            tmpSpot.nBorderStyle = bBorder ? n : LINE_NONE;

            // The undo list holds two entries: first the stored state, fetched again by label
            // before setSpotInfo replaces it, then the new state.
            TLCPlate.sUndoPropertySpotInfo.Clear();
            TLCPlate.aUndoFlag = (int)TLCPlate.UNDOFLAG.SPOTUNDOFLAG;
            TLCPlate.sUndoPropertySpotInfo.Add(TLCPlate.getSpotInfoByLabel(tmpSpotLabel));//上一个
            TLCPlate.sUndoPropertySpotInfo.Add(tmpSpot);//设置后的

            // The order matters: the spot is stored before getSpotMaxRect, so the redraw covers
            // the new shape's area. Then the list entry is refreshed and the plate is marked
            // edited.
            TLCPlate.setSpotInfo(tmpSpotLabel, tmpSpot);
            Rectangle rMove = TLCPlate.getSpotMaxRect(tmpSpotLabel);
            TLCPlate.reDrawAll(rMove);
            TLCPlate.setSpotInfoToList(tmpSpotLabel);

            TLCPlate.setPlateEdited(true);
        }

        public static void setSelectedSpotBorderStyle(int nStyle)
        {
            // Applies a LINE_* style to the selected spot and records an undo pair.
            String tmpSpotLabel = TLCPlate.getSelectedSpot();
            if (tmpSpotLabel == null || tmpSpotLabel == "")
            {
                return;
            }
            TLCPlate.sSpotInfo tmpSpot = TLCPlate.getSpotInfoByLabel(tmpSpotLabel);
            // Only spots that already have a border are restyled. Turning a border on goes through
            // setSelectedSpotType.
            if (tmpSpot.nBorderStyle == LINE_NONE)
            {
                return;
            }

            TLCPlate.sUndoPropertySpotInfo.Clear();//stock
            TLCPlate.aUndoFlag = (int)TLCPlate.UNDOFLAG.SPOTUNDOFLAG;
            TLCPlate.sUndoPropertySpotInfo.Add(TLCPlate.getSpotInfoByLabel(tmpSpotLabel));//前

            tmpSpot.nBorderStyle = nStyle;

            TLCPlate.sUndoPropertySpotInfo.Add(tmpSpot);//后

            TLCPlate.setSpotInfo(tmpSpotLabel, tmpSpot);
            Rectangle rMove = TLCPlate.getSpotMaxRect(tmpSpotLabel);
            TLCPlate.reDrawAll(rMove);
            TLCPlate.setSpotInfoToList(tmpSpotLabel);

            TLCPlate.setPlateEdited(true);
        }
        public static void setSelectedSpotFillColor(int nColorIndex, ColorDialog cDlg)
        {
            // Changes the fill colour only when the selected spot is filled.
            String tmpSpotLabel = TLCPlate.getSelectedSpot();
            if (tmpSpotLabel == null || tmpSpotLabel == "")
            {
                return;
            }
            TLCPlate.sSpotInfo tmpSpot = TLCPlate.getSpotInfoByLabel(tmpSpotLabel);
            if (!tmpSpot.bFill)
            {
                return;
            }
            System.Drawing.Color clrTmp=new System.Drawing.Color();
            // Indices 0 to 11 take the palette colour shown at that position in initColorCombox.
            // Any other index, such as 12 for More..., opens cDlg. Cancelling returns before any
            // undo entry is made.
            if (nColorIndex >= 0 && nColorIndex < ARRCOLORLIST.Length)
            {
                clrTmp = ARRCOLORLIST[nColorIndex];
            }
            else
            {
                if (cDlg.ShowDialog() == DialogResult.OK)
                {
                    clrTmp = cDlg.Color;
                }
                else
                {
                    return;//如果是获得颜色的状态，则对填充颜色不出错，不设置
                }
            }

            TLCPlate.sUndoPropertySpotInfo.Clear();//stock
            TLCPlate.aUndoFlag = (int)TLCPlate.UNDOFLAG.SPOTUNDOFLAG;
            TLCPlate.sUndoPropertySpotInfo.Add(TLCPlate.getSpotInfoByLabel(tmpSpotLabel));//前

            tmpSpot.clrFillColor = clrTmp;

            TLCPlate.sUndoPropertySpotInfo.Add(tmpSpot);//后

            TLCPlate.setSpotInfo(tmpSpotLabel, tmpSpot);
            Rectangle rMove = TLCPlate.getSpotMaxRect(tmpSpotLabel);
            TLCPlate.reDrawAll(rMove);
            TLCPlate.setSpotInfoToList(tmpSpotLabel);

            TLCPlate.setPlateEdited(true);
        }

        public static void setSelectedSpotGradColor(int nColorIndex, ColorDialog cDlg)
        {
            // Same flow as the fill colour setter, but it changes the gradient colour and requires
            // bGradient.
            String tmpSpotLabel = TLCPlate.getSelectedSpot();
            if (tmpSpotLabel == null || tmpSpotLabel == "")
            {
                return;
            }
            TLCPlate.sSpotInfo tmpSpot = TLCPlate.getSpotInfoByLabel(tmpSpotLabel);
            if (!tmpSpot.bGradient)
            {
                return;
            }
            System.Drawing.Color clrTmp = new System.Drawing.Color();
            if (nColorIndex >= 0 && nColorIndex < ARRCOLORLIST.Length)
            {
                clrTmp = ARRCOLORLIST[nColorIndex];
            }
            else
            {
                if (cDlg.ShowDialog() == DialogResult.OK)
                {
                    clrTmp = cDlg.Color;
                }
                else
                {
                    return;//如果是获得颜色的状态，则对填充颜色不出错，不设置
                }
            }

            // The local copy gets the new colour before undo is recorded. The before entry still
            // comes from getSpotInfoByLabel, which returns the stored state because setSpotInfo
            // has not run yet.
            tmpSpot.clrGradColor = clrTmp;
            TLCPlate.sUndoPropertySpotInfo.Clear();//stock
            TLCPlate.aUndoFlag = (int)TLCPlate.UNDOFLAG.SPOTUNDOFLAG;
            TLCPlate.sUndoPropertySpotInfo.Add(TLCPlate.getSpotInfoByLabel(tmpSpotLabel));//前
            TLCPlate.sUndoPropertySpotInfo.Add(tmpSpot);//后

            TLCPlate.setSpotInfo(tmpSpotLabel, tmpSpot);
            Rectangle rMove = TLCPlate.getSpotMaxRect(tmpSpotLabel);
            TLCPlate.reDrawAll(rMove);
            TLCPlate.setSpotInfoToList(tmpSpotLabel);

            TLCPlate.setPlateEdited(true);
        }

        #endregion

        #region Toolbar visible
        /// <summary>
        /// Placeholder strip, replaced by initCollectAllToolBarItems. Every toolbar helper reads
        /// and changes whatever strip this holds.
        /// </summary>
        private static ToolStrip tsList = new ToolStrip();

        /// <summary>
        /// 初始化收集所有可以进行隐藏的项目
        /// </summary>
        public static void initCollectAllToolBarItems(ToolStrip ts1)
        {
            // Both tables are rebuilt, so earlier visibility is lost and every item starts visible
            // until readToolBarInfo loads the saved flags. hToolBarsSeq numbers the items from 0
            // in strip order; with items A, separator, B, A gets 0 and B gets 1.
            hToolBars = new Hashtable();
            hToolBarsSeq = new Hashtable();
            tsList = ts1;
            int i=0;
            string sTypeName;
            foreach (ToolStripItem it in tsList.Items)
            {
                // The runtime type name is compared as text, so only items whose type is exactly
                // ToolStripSeparator or ToolStripLabel are left out.
                sTypeName = it.GetType().Name;
                if (isCollectCtrl(sTypeName))
                {
                    hToolBars.Add(it.Name, true);
                    hToolBarsSeq.Add(it.Name, i);
                    i=i+1;
                }
            }
        }

        /// <summary>
        /// display ItemsToTools
        /// 右键菜单列表显示
        /// </summary>

        public static void dispToolBarItems()
        {
            // Applies every stored flag to its item and to its companion, then shows the strip
            // only if at least one collected item is visible.
            Boolean bVis;
            ToolStripItem item;
            foreach (String sName in hToolBars.Keys)
            {
                bVis = (Boolean)hToolBars[sName];
                item = getItemFromtoolStrip(sName);
                if (item != null)
                {
                    showHideTSItem(item, bVis);
                }
            }
            ShowHideToolStrip();
        }

        /// <summary>
        /// 隐藏将component作为右键菜单Tag传递的项目。
        /// </summary>
        /// <param name="aItem"></param>
        /// <param name="bVis"></param>
        private static void showHideTSItem(ToolStripItem aItem, bool bVis)
        {
            // A non-empty string Tag names a companion item that is shown or hidden with this one.
            // The cast requires Tag to be a string or null.
            string c = (String)aItem.Tag;
            if (c != null && c != "")
            {
                ToolStripItem itT = getItemFromtoolStrip(c);
                if (itT !=null)
                {
                    itT.Visible = bVis;
                }
            }
            aItem.Visible = bVis;
        }

        public static void setAStripVisible(string sName,bool bVis)
        {
            // Only updates the table. The change appears on the next dispToolBarItems, and an
            // unknown name adds a new entry.
            hToolBars[sName] = bVis;
        }
        /// <summary>
        /// 只会影响HashTable中的Tool存在的情况。
        /// </summary>
        private static void ShowHideToolStrip()
        {
            // bVis ends up true only when no collected item is flagged visible. With all flags
            // false, the strip is hidden; with any flag true, it is shown.
            bool bVis = true;
            string sTypeName;
            foreach (ToolStripItem it in tsList.Items)
            {
                sTypeName = it.GetType().Name;
                if (isCollectCtrl(sTypeName) && ((Boolean)hToolBars[it.Name]))
                {
                    bVis = false;
                    break;
                }
            }
            tsList.Visible = !bVis;
        }

        private static bool isCollectCtrl(string sTypeName)
        {
            // Separators and labels are excluded from collection, and ShowHideToolStrip skips them
            // the same way when checking flags.
            return sTypeName != "ToolStripSeparator" && sTypeName != "ToolStripLabel";
        }

        private static ToolStripItem getItemFromtoolStrip(string sName)
        {
            // Linear scan by Name that returns the first match, or null when the name is not on
            // the strip.
            foreach (ToolStripItem ch in tsList.Items)
            {
                if (ch.Name == sName)
                {
                    return ch;
                }
            }
            return null;
        }

        public static void setToolStripPos()
        {
            // Moves the strip to the top-left corner of its container.
            tsList.Top = 0;
            tsList.Left = 0;
        }
        #endregion

        #region Toolbar Manage Dialog
        /// <summary>
        /// ToolStrip Visiblity Hashtable
        /// </summary>
        private static Hashtable hToolBars;
        /// <summary>
        /// ToolStrip Index Order Hashtable
        /// </summary>
        private static Hashtable hToolBarsSeq;

        public static void setTsVisInfoToDV(DataGridView aDvList)
        {
            // Expects four columns: name, image, tooltip and a visibility check box. Setting
            // NullValue to null makes image cells without an image show blank.
            aDvList.Columns[1].DefaultCellStyle.NullValue = null;
            // Rows are filled at each item's hToolBarsSeq index, so the grid follows strip order
            // even though the Hashtable is enumerated in no set order.
            aDvList.Rows.Add(hToolBars.Count);
            ToolStripItem item;
            foreach (String sName in hToolBars.Keys)
            {
                item = getItemFromtoolStrip(sName);
                if (item != null)
                {
                    int idx = (int)hToolBarsSeq[sName];
                    aDvList[0, idx].Value = sName;
                    aDvList[1, idx].Value = item.Image;
                    aDvList[2, idx].Value = item.ToolTipText;
                    aDvList[3, idx].Value = hToolBars[sName];
                }
            }
        }

        public static void setAllCheckClear(DataGridView aDvList,Boolean bCheck)
        {
            // Sets the check box column, index 3, in every row, including any row beyond those
            // filled by setTsVisInfoToDV.
            for (int i = 0; i < aDvList.Rows.Count; i++)
            {
                aDvList[3, i].Value = bCheck;
            }
        }
        #endregion

        #region license
        public static void getLicenser()
        {
            // Clears both licence fields first, so every path that reads no licence leaves an
            // expired, unnamed state.
            STR_LICENSER = null;
            License_ExpireDate = new DateTime(0);
            String tmpFileName = Application.StartupPath + "\\" + LICENSE_FILENAME;
            try
            {
                if (File.Exists(tmpFileName))
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(tmpFileName);
                    // A missing file, or a root other than LICENSE_KEY, leaves the cleared state
                    // and shows no message.
                    XmlNode settings = xmlDoc.SelectSingleNode(XML_EL_LICENSE);
                    if (settings != null)
                    {
                        // The decrypted text starts with an eight-character yyyyMMdd expiry date,
                        // followed by the licensee name. A null result from DecryptString makes
                        // Substring throw, which leads to the message below.
                        String sLinces = DecryptString(settings.InnerText);
                        String sDate = sLinces.Substring(0, "yyyymmdd".Length);
                        License_ExpireDate = DateTime.ParseExact(sDate, "yyyyMMdd",null);
                        STR_LICENSER = sLinces.Substring("yyyymmdd".Length);
                    }
                }
            }
            catch
            {
                // Shown only when the file exists but its content fails to decrypt or parse. Both
                // fields are reset again in case one was already set.
                MessageBox.Show("Failed to load license from file [" + LICENSE_FILENAME + "]", getAppName(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                License_ExpireDate = new DateTime(0);
                STR_LICENSER = null;
            }
        }

        private const string UNLIMITED_CONTROLE_DATE = "2100/12/31";
        public static Boolean IsUnlimitedLicense()
        {
            // True only when the expiry is strictly later than the fixed cutoff. The cleared
            // DateTime(0) gives false.
            DateTime compareDate=new DateTime();
            compareDate = DateTime.ParseExact(UNLIMITED_CONTROLE_DATE, "yyyy/MM/dd",null);
            if (License_ExpireDate > compareDate)
            {
                return true;
            }
            return false;
        }

        public static Boolean IsLicenseExpired()
        {
            // Counts as valid only while the expiry is strictly later than now, so DateTime(0)
            // from a missing licence reads as expired.
            DateTime dt = System.DateTime.Now;
            if (License_ExpireDate > dt)
            {
                return false;
            }
            return true;
        }

        private static string DecryptString(string str)
        {
            // Base64-decodes the text and decrypts it with DES in the provider's default CBC mode
            // with PKCS7 padding. Key and IV come from the same key bytes, and the plaintext is
            // read as UTF-8. Any failure returns null.
            string decryptString = null;

            try
            {
                // Create crypto instance
                DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();

                // Create key and IV byte arrays
                byte[] key = System.Text.Encoding.UTF8.GetBytes(ENCRYPT_KEY);

                // Resize key and IV byte arrays
                cryptoProvider.Key = ResizeBytesArray(key, cryptoProvider.Key.Length);
                // The IV reuses the key bytes, so after fitting to the provider's eight-byte sizes
                // the IV equals the key.
                cryptoProvider.IV = ResizeBytesArray(key, cryptoProvider.IV.Length);

                byte[] cipherText = Convert.FromBase64String(str);

                MemoryStream ms = new MemoryStream(cipherText);
                ICryptoTransform transform = cryptoProvider.CreateDecryptor();

                CryptoStream cs = new CryptoStream(ms, transform, CryptoStreamMode.Read);
                StreamReader reader = new StreamReader(cs, System.Text.Encoding.UTF8);

                decryptString = reader.ReadToEnd();

                reader.Close();
                cs.Close();
                ms.Close();
            }
            catch
            {
                // Bad Base64, a padding error or any other exception ends up here.
                decryptString = null;
            }

            return decryptString;
        }

        private static byte[] ResizeBytesArray(byte[] bytes, int newSize)
        {
            // A shorter input is copied and zero-padded. A longer one is folded by XOR: with 10
            // bytes and newSize 8, bytes 0 to 7 fill slots 0 to 7, then byte 8 is XORed into slot
            // 0 and byte 9 into slot 1.
            byte[] newBytes = new byte[newSize];

            if (bytes.Length <= newSize)
            {
                for (int i = 0; i < bytes.Length; i++)
                {
                    newBytes[i] = bytes[i];
                }
            }
            else
            {
                int pos = 0;
                for (int i = 0; i < bytes.Length; i++)
                {
                    // XOR onto the zero-initialised array, so the first pass simply copies and
                    // each later pass mixes in.
                    newBytes[pos++] ^= bytes[i];
                    if (pos >= newBytes.Length) pos = 0;
                }
            }

            return newBytes;
        }
        #endregion

        #region MISC Function

        /// <param name="sCbBox"></param>
        /// <param name="sTxBox"></param>
        /// <returns></returns>
        public static bool chkSolventComboxTextBoxData(string sCbBox, string sTxBox)
        {
            // An empty solvent always passes. A chosen solvent needs a ratio, and the ratio must
            // pass IsNumeric.
            if (sCbBox != "" && sTxBox == "")
            {
                MessageBox.Show("Please input the Ratio value!", getAppName(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            if (sCbBox != "" && sTxBox != "" && !IsNumeric(sTxBox))
            {
                MessageBox.Show("Please input the Numeric value to " + sCbBox + "!", getAppName(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        public static void getSolventComboxTextBoxData(String sCbBox, String sTxBox, ArrayList arrList)
        {
            // Accumulates solvent names and ratios in two parallel strings. Calls with (A, 3) and
            // then (B, 1) give arrList[0] = "A/B" and arrList[1] = "(3 : 1". Empty names are
            // skipped.
            if (sCbBox != "")
            {
                if (arrList.Count == 0)
                {
                    arrList.Add(sCbBox.TrimStart().TrimEnd());
                    arrList.Add("(" + sTxBox.Trim()) ;
                }
                else
                {
                    arrList[0] += "/" + sCbBox.TrimStart().TrimEnd();
                    arrList[1] += " : " + sTxBox.Trim();
                }
            }
        }

        public static bool chkFormData(string sTxt, bool bChk, string sMsg)
        {
            // Shows a message and returns false only when the check is enabled and the text is
            // empty.
            if (bChk)
            {
                if (sTxt == "")
                {
                    MessageBox.Show("Please input the " + sMsg + " value!", getAppName(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            return true;
        }

        public static bool chkDateTimeData(string sDateTime, bool bChk, string sMsg)
        {
            // bChk only controls the empty-value message. An empty value with bChk false still
            // reaches DateTime.Parse, which rejects it with the format message.
            if (bChk)
            {
                if (sDateTime == "")
                {
                    MessageBox.Show("Please input the " + sMsg + " value!", getAppName(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return false;
                }
            }
            try
            {
                System.DateTime.Parse(sDateTime);
            }
            catch(Exception)
            {
                MessageBox.Show("DateTime format is incorrect!", getAppName(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return false;
            }
            return true;
        }

        public static List<ArrayList> splitSolventData(String sSolvent)
        {
            // Parses strings shaped like "A/B(3 : 1)". Splitting on '/' gives A and B(3 : 1); the
            // last part split on '(' gives B and "3 : 1)"; splitting that on ':' gives the ratios,
            // and the last one loses its final character. The result is rows [A, 3] and [B, 1].
            List<ArrayList> list = new List<ArrayList>();
            // 分析出溶媒的配比
            if (sSolvent != "")
            {
                string[] s1 = sSolvent.Split('/');
                string ss1 = s1[s1.Length - 1];
                string[] s2 = ss1.Split('(');
                // 如果单一溶媒,长度应该是1
                if (s2.Length > 1)
                {
                    string ss2 = s2[1];
                    string[] s3 = ss2.Split(':');
                    string ss3 = s3[s3.Length - 1];
                    // 如果单一溶媒,最后一个也应该没有
                    if (ss3.Trim() != "")
                    {
                        // Drops the last character, which is expected to be the closing ')'.
                        ss3 = ss3.Substring(0, ss3.Length - 1);


                        for (int i = 0; i < s1.Length; i++)
                        {
                            ArrayList temp = new ArrayList();
                            if (i != s1.Length - 1)
                            {
                                temp.Add(s1[i].TrimStart().TrimEnd());
                                // The ratios are indexed by name position, so the string must
                                // carry as many ratios as names.
                                temp.Add(s3[i].Trim());
                            }
                            else
                            {
                                temp.Add(s2[0].TrimStart().TrimEnd());
                                temp.Add(ss3.Trim());
                            }
                            list.Add(temp);
                        }
                    }
                }
            }
            // 为了Grid控件少一行摇摇晃晃的，需要适应更多的缓冲空间。
            for (int j = list.Count; j < 3; j++)
            {
                // Pads the result to at least three rows: two parsed rows get one empty row, and
                // four rows get none. Unparsable or single-solvent text gives three empty rows.
                ArrayList temp = new ArrayList();
                temp.Add("");
                temp.Add("");
                list.Add(temp);
            }
            return list;

        }

        public static ArrayList searchSolventDefaultData(List<ArrayList> list)
        {
            // Returns the first row, in list order, whose name equals an entry of the solvent list
            // from the settings file, or null when none does.
            if (list == null || list.Count == 0)
            {
                return null;
            }
            ArrayList defSolvList = getSolventList();
            foreach (ArrayList l in list)
            {
                foreach (string s in defSolvList)
                {
                    if (s.CompareTo(l[0]) == 0)
                    {
                        return l;
                    }
                }
            }
            return null;
        }

        /// <param name="stTarget"></param>
        /// <returns></returns>
        public static bool IsNumeric(string stTarget)
        {
            // NumberStyles.Any with the current culture accepts signs, decimals, exponents,
            // thousands separators and currency symbols. That is looser than the integer parse
            // used by the Check methods.
            double d;
            if (double.TryParse(stTarget,
                System.Globalization.NumberStyles.Any,
                null,
                out d))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <param name="str"></param>
        /// <param name="iMax"></param>
        /// <param name="iMin"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static bool CheckIntegerNumber(string str, int iMax, int iMin, string strName)
        {
            // Three outcomes, each with its own message on failure: not numeric, numeric but not a
            // plain integer, or outside the inclusive range. For example, "1,000" passes IsNumeric
            // but fails Int32.TryParse. Note that iMax comes before iMin in the parameters.
            if (IsNumeric(str))
            {
                int n = 0;
                if (!Int32.TryParse(str, out n))
                {
                    MessageBox.Show("Please input the " + strName + " value with integer number", TLCUtility.getAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    if (n > iMax || n < iMin)
                    {

                        MessageBox.Show("Please input the " + strName + " value in (" + iMin + " - " + iMax + ") of [Copy Plate Size]", TLCUtility.getAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            else
            {
                MessageBox.Show("Please input the " + strName + " value with Numeric", TLCUtility.getAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
        /// <param name="str"></param>
        /// <param name="iMax"></param>
        /// <param name="iMin"></param>
        /// <param name="strName"></param>
        /// <returns></returns>
        public static bool CheckIntegerNumberPlateSize(string str, int iMax, int iMin, string strName)
        {
            // Same checks as CheckIntegerNumber; only the message names the plate size instead of
            // the copy size.
            if (IsNumeric(str))
            {
                int n = 0;
                if (!Int32.TryParse(str, out n))
                {
                    MessageBox.Show("Please input the " + strName + " value with integer number", TLCUtility.getAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    if (n > iMax || n < iMin)
                    {
                        MessageBox.Show("Please input the " + strName + " value in (" + iMin + " - " + iMax + ") of [Plate Size]", TLCUtility.getAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            else
            {
                MessageBox.Show("Please input the " + strName + " value with Numeric", TLCUtility.getAppName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        public static string formatDateTime(DateTime dDate, string sFormat)
        {
            // Keeps dDate's calendar day but replaces its time with the current time of day, to
            // the second, then formats the result. A date at midnight formatted at 14:05:09 shows
            // that day at 14:05:09.
            DateTime now = System.DateTime.Now;
            return dDate.Date.Add(new TimeSpan(now.Hour, now.Minute, now.Second)).ToString(sFormat);
        }
        #endregion

        #region Spot Template Function

        public static bool chkSpotInfoIsSame(TLCPlate.sSpotInfo s, TLCPlate.sSpotInfo sp)
        {
            // Compares twelve appearance fields: four colours, label font, gradient mode, border
            // size and style, height, width, transparency and type. Label, lane, name, fill and
            // gradient flags, RF and show flags are ignored. System.Drawing Color equality also
            // compares whether a colour is named, so Color.Blue and an equal FromArgb value
            // differ.
            if (s.clrBorderColor != sp.clrBorderColor)
            {
                return false;
            }

            if (s.clrFillColor != sp.clrFillColor)
            {
                return false;
            }

            if (s.clrGradColor != sp.clrGradColor)
            {
                return false;
            }

            if (s.clrLabelColor != sp.clrLabelColor)
            {
                return false;
            }

            if (!s.fLabelFont.Equals(sp.fLabelFont))
            {
                return false;
            }
            if (s.gradMode != sp.gradMode)
            {
                return false;
            }

            if (s.nBorderSize != sp.nBorderSize)
            {
                return false;
            }

            if (s.nBorderStyle != sp.nBorderStyle)
            {
                return false;
            }

            if (s.nHeight != sp.nHeight)
            {
                return false;
            }

            if (s.nTransparence != sp.nTransparence)
            {
                return false;
            }

            if (s.sType != sp.sType)
            {
                return false;
            }

            if (s.nWidth != sp.nWidth)
            {
                return false;
            }
            return true;
        }

        public static Boolean chkSpotInTemplate(TLCPlate.sSpotInfo sp, List<TLCPlate.sSpotInfo> tmpList)
        {
            // True when any list entry matches sp under chkSpotInfoIsSame.
            foreach (TLCPlate.sSpotInfo s in tmpList)
            {
                if (chkSpotInfoIsSame(s, sp))
                {
                    return true;
                }
            }
            return false;
        }
        public static List<TLCPlate.sSpotInfo> getTemplateSpot()
        {
            // Returns the same list object that TLCPlate holds, so changes through it change the
            // shared template list.
            return TLCPlate.templateSpotList;
        }

        public static void setTemplateSpot(List<TLCPlate.sSpotInfo> spList)
        {
            TLCPlate.templateSpotList = spList;
        }
        public static void setTempSpotList(List<TLCPlate.sSpotInfo> sTargetList, List<TLCPlate.sSpotInfo> sList)
        {
            // Empties sTargetList and appends sList's entries in order.
            sTargetList.Clear();
            foreach (TLCPlate.sSpotInfo si in sList)
            {
                sTargetList.Add(si);
            }
        }

        public static void saveTemplateSpot(List<TLCPlate.sSpotInfo> spList, int indexCur, int index)
        {
            // Swaps the entries at indexCur and index, which moves a template one position when
            // the two indices are adjacent.
            TLCPlate.sSpotInfo sTP=spList[indexCur];
            spList[indexCur] = spList[index];
            spList[index] = sTP;
        }
        public static void deleteTemplateSpot(List<TLCPlate.sSpotInfo> spList, int index)
        {
            // Removes the entry at index; an index outside the list makes RemoveAt throw.
            spList.RemoveAt(index);
        }
        #endregion

        #region  Spot Template Setting

        private static string getSpotTempFileName()
        {
            // The template file sits in the same per-user folder as the defaults file.
            return getDefSettingFolder() + "\\" + SPOT_TEMP_FILE_NAME;
        }

        private const string XML_SPOT_TEMP = "TLCSPOTTEMPLATE";
        private const string SPOT_TEMP_FILE_NAME = "TLCSpotTemplate.xml";

        public static void getSpotTempInfo(out List<TLCPlate.sSpotInfo> sTmpList)
        {
            // Reads every Spot under the template root in file order through readSpotInfo,
            // converting each type as getDefaultInfo does. A missing file gives an empty list; a
            // file without that root throws.
            List<TLCPlate.sSpotInfo> tmpLSpot = new List<TLCPlate.sSpotInfo>();
            TLCPlate.sSpotInfo tmpSpot;
            String tmpFileName = getSpotTempFileName();
            if (File.Exists(tmpFileName))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(tmpFileName);
                XmlNode root = xmlDoc.SelectSingleNode(XML_SPOT_TEMP);
                XmlNodeList xLst = root.SelectNodes(XML_EL_SPOT);                
                foreach (XmlNode xmlTmp in xLst)
                {
                    tmpSpot = readSpotInfo(xmlTmp);
                    tmpSpot.sType = TLCSpotBase.convertIDFromType(tmpSpot.sType);
                    tmpLSpot.Add(tmpSpot);
                }
            }
            sTmpList= tmpLSpot;
        }

        public static void saveSpotInfo(List<TLCPlate.sSpotInfo> aSpotList)
        {
            // Creates the file with its root when missing, removes every existing Spot and writes
            // aSpotList in order, so the file always mirrors the list exactly.
            String tmpFileName = getSpotTempFileName();
            createDefSettingFile(tmpFileName, XML_SPOT_TEMP, XML_VERSION);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(tmpFileName);
            XmlNode root = xmlDoc.SelectSingleNode(XML_SPOT_TEMP);
            XmlNodeList xLst = root.SelectNodes(XML_EL_SPOT);
            // The nodes are copied first: removing them while the live list is enumerated
            // ends the loop after the first one.
            foreach (XmlNode xmlTmp in xLst.Cast<XmlNode>().ToList())
            {
                if (xmlTmp != null)
                {
                    root.RemoveChild(xmlTmp);
                }
            }
            // Each template gets SpotNumInTemp from the current TLCPlate.dSpotTempNum.
            foreach (TLCPlate.sSpotInfo aSpot in aSpotList)
            {
                XmlElement tmpEle = makeSpotXML(xmlDoc, aSpot);
                root.AppendChild(tmpEle);
            }
            xmlDoc.Save(tmpFileName);
        }
        #endregion

        #region spot template use combox
        /// <param name="cbBox"></param>
        public static void initSpotTempCombox(ComboBox cbBox)
        {
            // The items are template indices 0 to Count-1 followed by Maintenance..., so index 0
            // always exists and selects the first template, or Maintenance... when there are no
            // templates.
            cbBox.Items.Clear();
            cbBox.DropDownStyle = ComboBoxStyle.DropDownList;
            cbBox.DrawMode = DrawMode.OwnerDrawFixed;
            cbBox.ItemHeight = 20;
            cbBox.DrawItem += new DrawItemEventHandler(cbSpotTemp_DrawItem);

            //Spots
            if (TLCPlate.templateSpotList != null)
            {
                for (int i = 0; i < TLCPlate.templateSpotList.Count; i++)
                {
                    cbBox.Items.Add(i);
                }
            }
            cbBox.Items.Add("Maintenance...");

            cbBox.SelectedIndex = 0;
        }

        private static void cbSpotTemp_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Draws a 17 px preview of the template at that index through
            // TLCPlate.setSpotToDownList; any index past the templates is the Maintenance... text.
            int dxy = 1;
            e.DrawBackground();
            if (e.Index < 0)
            {
                return;
            }
            int nXPos = e.Bounds.X + dxy + 5;
            int nYPos = e.Bounds.Y + dxy;

            if (TLCPlate.templateSpotList != null && e.Index < TLCPlate.templateSpotList.Count)
            {
                TLCPlate.setSpotToDownList(e.Graphics, TLCPlate.templateSpotList[e.Index],17, nXPos, nYPos);
            }
            else
            {
                SolidBrush brush = new SolidBrush(System.Drawing.Color.Black);
                Font fnt = new Font("", 8);
                e.Graphics.DrawString("Maintenance...", fnt, brush, nXPos, nYPos);
                fnt.Dispose();
                brush.Dispose();
            }
            e.DrawFocusRectangle();
        }

        public static void initSpotTempCombox(ComboBox cbBox, string sDef)
        {
            // Offers SPOT_TEMP_NUM to 30 in steps of 5 (10, 15, 20, 25, 30). Setting Text selects
            // sDef only when it is one of those strings.
            cbBox.Items.Clear();
            cbBox.DropDownStyle = ComboBoxStyle.DropDownList;

            for (int i = SPOT_TEMP_NUM; i <= 30; i += 5)
            {
                cbBox.Items.Add(i.ToString());
            }

            cbBox.Text = sDef;
        }

        #endregion

        #region Spot Name Setting

        /// <returns></returns>
        public static System.Collections.ArrayList getSpotNameList()
        {
            // Reads the SpotName list from the file beside the executable.
            return TLCUtility.getListFromSettings(TLCUtility.XML_SETTINGS_TLCEDITOR + "/" + TLCUtility.XML_SETTINGS_SPOTNAME);
        }
        #endregion

        #region Lane Info Read/Write
        /// <summary>
        /// get lane list
        /// </summary>
        /// <returns></returns>
        public static System.Collections.ArrayList getLaneNameList()
        {
            // Reads the LaneName list from the file beside the executable.
            return TLCUtility.getListFromSettings(TLCUtility.XML_SETTINGS_TLCEDITOR + "/" + TLCUtility.XML_SETTINGS_LANENAME);
        }

        public static XmlElement makeLaneXML(XmlDocument aXML, TLCPlate.sLaneInfo aLane)
        {
            // Writes one Lane element with Index and Name attributes, the layout readLaneInfo
            // reads back.
            XmlElement tmpEle = aXML.CreateElement(XML_EL_LANE);
            tmpEle.SetAttribute(XML_LANE_NO, aLane.iLaneNo.ToString());
            tmpEle.SetAttribute(XML_LANE_NAME, aLane.sName);
            return tmpEle;
        }

        private static TLCPlate.sLaneInfo readLaneInfo(XmlNode aNode)
        {
            // A missing or non-numeric attribute is swallowed, returning a default lane number or
            // a null name, and openTLCFile still appends that lane.
            TLCPlate.sLaneInfo tmpLane = new TLCPlate.sLaneInfo();
            try
            {
                tmpLane.iLaneNo = Convert.ToInt32(aNode.Attributes[XML_LANE_NO].Value);
                tmpLane.sName = aNode.Attributes[XML_LANE_NAME].Value;
            }
            catch
            {
            }
            return tmpLane;
        }
        #endregion
    }
}
