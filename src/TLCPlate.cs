/*
 * Keeps one TLC plate in static state and draws it onto a WinForms panel: start and end lines,
 * lane lines and names, labelled spots placed by lane and Rf, an annotation block, and two grids
 * that list spots and lanes. Spots live in a Hashtable keyed by label, lane names in a Hashtable
 * keyed by 1-based lane number, and plate geometry in one sPlatInfo struct, from which the
 * geometry helpers work out pixel positions on demand. initPltControls must run first to bind the
 * panel and grids; newPlate or the load path (appendASpot, appendLaneName, setPlateInfo) then
 * fills the tables. Most edits change a table, take the union of the affected area before and
 * after, and repaint only that region, while the grid rows and a one-step undo record are kept in
 * step. Clipboard and file export reuse the same drawing with a bitmap Graphics, optionally at the
 * configured copy size.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace TLCEditor
{
    public static class TLCPlate
    {
        /// <summary>
        /// Kind of the single edit that setOperationUndo can reverse; aUndoFlag holds one of these
        /// as an int, and NOUNDO (0) means nothing to undo, which isUndoIsUseful tests as flag &gt;
        /// 0.
        /// </summary>
        public enum UNDOFLAG : int
        {
            NOUNDO=0,
            SPOTADD=1,
            SPOTDEL=2,
            SPOTUNDOFLAG=3,
            LANEADD=4,
            LANEDEL=5,
            LANEPLATEUNDO = 6,
        };

        #region Object

        /// <summary>
        /// Everything needed to draw and list one spot. iLaneNo is 1-based, dRF is kept in 0..1 at
        /// two decimals by setSpotRF, and nWidth/nHeight stay in 1..80 when set through
        /// setSpotSize. Being a struct, a copy read from hSpots must be written back for a change
        /// to stick, and the Font in it is shared by reference between copies.
        /// </summary>
        public struct sSpotInfo
        {
            public string sLabel;
            public int iLaneNo;
            public string sName;
            public Color clrLabelColor;
            public Font fLabelFont;
            public string sType;
            public int nHeight;
            public int nWidth;
            public bool bGradient;
            public int gradMode;
            public bool bFill;
            public Color clrFillColor;
            public Color clrGradColor;
            public int nBorderStyle;
            public Color clrBorderColor;
            public int nBorderSize;
            public int nTransparence;
            public double dRF;
            public bool bRFShowing;
            public bool bLabelShowing;
        }

        /// <summary>
        /// Name attached to one lane; stored in hLanes under the same 1-based number as iLaneNo.
        /// </summary>
        public struct sLaneInfo
        {
            public int iLaneNo;
            public string sName;
        }

        /// <summary>
        /// Plate-wide layout and annotation settings. dStart is a percentage of the height measured
        /// up from the bottom edge and dEnd a percentage measured down from the top edge; the copy
        /// size iCopyPlateW/H replaces the panel size while bDrawPlateOnly is set.
        /// </summary>
        public struct sPlatInfo
        {
            //--------------每次生成一个Spot的时候的一些计数
            public int nCurSeedIndex;
            //----------------------------------    
            //位置信息
            public double dStart;//百分比，乘以以 pPlate.Height，即为用像素表示的高度
            public double dEnd;//百分比，乘以以 pPlate.Height，即为用像素表示的高度
            public int iCopyPlateW;// 拷贝板的宽度
            public int iCopyPlateH;// 拷贝板的高度
            public bool bUsePLTDefSize;// 拷贝板的时候是否用Plate的宽度和高度
            public int iPlateW;// Plate的宽度
            public int iPlateH;// Plate的高度

            //起始线颜色
            public Color clrSEColor;//起始线颜色
            public int iSEWidth;//准备出发线宽度
            public int iLanes;//道数
            public Color clrLaneLineColor;//  分道线的颜色
            public int iLaneLineWidth;//分道线宽度
            public int iLaneLineStyle;//分道线线型
            public Color clrBGColor;//背景\板的颜色
            public int nPlateMargin;//板边沿场白 xmin!!
            public Color clrBorderColor;//边沿线颜色
            public int iBorderLineWidth;//边沿线宽度
            public int nRfFontSize;//rf显示字体的大小
            public string sRFFontName;//字体名
            public int nRfWidth;//宽度
            public int nRfHeight;
            public Color clrRfFontColor;//  颜色
            //间距
            public int iDistanceSE;//"iStartEndDistance";
            public int iMinMargin;//"iMinMargin"
            //Annotation NOTE
            public bool bAnnoShow;
            public int nAnnoLeft;
            public int nAnnoTop;
            //anno具体内容
            public bool bShowSolvent;
            public string sAnnoSolvent;// 溶媒名称
            public bool bShowDetect;
            public string sAnnoDetect;// 检测器名称
            public bool bShowUser;// 1, "Name"
            public string sAnnoUser;//操作员名称
            public bool bShowTimeStamp;// 1, "TimeStamp"
            public DateTime dtTimeStamp;// 记录时间
            public string sAnnoDTFormat;//日期格式
            public bool bShowComment;// 1, "Comment"
            public string sAnnoFreeComment;
            //anno字体
            public Font fAnnoFont;
            public Color clrAnnoColor;//anno display Color
            public int nAnnoBoderWidth;//width
            public string sAnnoCurStr;//当前显示的结果
            public bool bEdited;// 若对Plate进行了编辑操作，则将标志进行标记设定
        };
        #endregion

        #region member var

        /// <summary>
        /// Pool of spot labels, 52 characters, so the plate holds at most 52 spots
        /// (canNotAddMoreSpot); getNextLabel hands them out in order by nCurSeedIndex.
        /// </summary>
        private const string sSeedStr = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
        /// <summary>
        /// Format for every Rf shown as text, so 0.5 becomes "0.50".
        /// </summary>
        public const string RF_FORMAT = "0.00";

        /// <summary>
        /// Side in pixels of the four corner handles drawn by drawSpotSelectMark and hit-tested by
        /// isInSelectSpotMark.
        /// </summary>
        public const int SELECT_MARK_SIZE = 3;

        /// <summary>
        /// Rf change for one step of moveASpotUp or moveASpotDown.
        /// </summary>
        private const double SPOT_MOVE_STEP_RF = 0.01;

        private const string sSpotName = "pSpot";//名称

        /// <summary>
        /// Names returned by findObjectByXY for the start line, end line and annotation block; any
        /// other non-null result is a spot label or one of the DESC_SIZE_* handle names.
        /// </summary>
        public const string DESC_START = "START";
        public const string DESC_END = "END";
        public const string DESC_ANNO = "ANNO";

        /// <summary>
        /// Handle names for the left-top, left-bottom, right-top and right-bottom corners of the
        /// selected spot.
        /// </summary>
        public const string DESC_SIZE_LT = "SIZE_LT";
        public const string DESC_SIZE_LB = "SIZE_LB";
        public const string DESC_SIZE_RT = "SIZE_RT";
        public const string DESC_SIZE_RB = "SIZE_RB";

        /// <summary>
        /// Lane count range enforced by addLane (through canNotAddMoreLane), deleteLane and
        /// delALane.
        /// </summary>
        public const int MIN_LANES = 1;
        public const int MAX_LANES = 20;

        /// <summary>
        /// Pixel bounds that setSpotSize clamps width and height into; enLargeSelectedSpot and
        /// shrinkSelectedSpot also check them before forcing a one-pixel step.
        /// </summary>
        public const int SPOT_MIN_WIDTH = 1;
        public const int SPOT_MIN_HEIGHT = 1;
        public const int SPOT_MAX_WIDTH = 80;
        public const int SPOT_MAX_HEIGHT = 80;

        /// <summary>
        /// Fraction by which enLargeSelectedSpot and shrinkSelectedSpot scale a spot, 5% per step.
        /// </summary>
        private const double SPOT_SIZE_RATE = 0.05;


        /// <summary>
        /// Vertical offset of the spot shape inside a list row when drawASpot draws in list mode.
        /// </summary>
        private const int TOP_MARGIN_INLIST = 3;
        /// <summary>
        /// Height given to every row added to the spot and lane grids.
        /// </summary>
        private const int LIST_ROW_HEIGHT = 25;

        /// <summary>
        /// Gap in pixels between the top of the start line and the top of a lane name box.
        /// </summary>
        private const int LANENAME_BOTTOMDISTANCE = 1;

        //list
        private static DataGridView dVLaneList;
        //Lane object
        private static Hashtable hLanes;
        /// <summary>
        /// Copy of hLanes taken by delALane just before it renumbers, keyed the same way;
        /// undoDeletedLane puts it back and empties it.
        /// </summary>
        private static Hashtable hUndoLanes;

        //配置信息
        public static sSpotInfo default_Spot_Info;
        /// <summary>
        /// Template for newPlate, and the source of the annotation position reset by hideAnno and
        /// of the annotation content copied by setDefAnno.
        /// </summary>
        public static sPlatInfo default_Plate_Info;
        /// <summary>
        /// Upper bound on the number of template spots, checked in getSpotToTemplate.
        /// </summary>
        public static int dSpotTempNum;
        public static List<sSpotInfo> templateSpotList;
        /// <summary>
        /// Settings of the plate being edited; almost every geometry and drawing method reads it,
        /// and setPlateInfo replaces it whole.
        /// </summary>
        private static sPlatInfo pltInfo;

        //+++++20131223
        public static int aUndoFlag = (int)UNDOFLAG.NOUNDO;

        /// <summary>
        /// Spot removed by the last public delASpot, restored on undo of SPOTDEL or moved into
        /// hUndoSpotsInLane when that delete emptied its lane.
        /// </summary>
        private static sSpotInfo sUndoSpotInfo;
        /// <summary>
        /// Two entries after useSpotTemptoSelectedSpot: index 0 is the spot before, index 1 after;
        /// undoSpotProperty needs both.
        /// </summary>
        public static ArrayList sUndoPropertySpotInfo = new ArrayList();
        /// <summary>
        /// Label of the spot most recently added by addASpotInSelectedLane, deleted again on undo
        /// of SPOTADD.
        /// </summary>
        private static string sUndoSpotLable = "";
        /// <summary>
        /// Spots removed together with a lane, in removal order; undoDeletedLane re-inserts them
        /// and takes the lane number from the first entry.
        /// </summary>
        private static ArrayList hUndoSpotsInLane = new ArrayList();
        /// <summary>
        /// Lane number created by the last addLane, removed again on undo of LANEADD; 0 means none.
        /// </summary>
        private static int aUndoLaneNum = 0;
        /// <summary>
        /// Plate settings saved by setPlateInfo when the flag is LANEPLATEUNDO, reapplied on undo.
        /// </summary>
        private static sPlatInfo sPlatInfoUndo;
        //list
        private static Hashtable hSpots;//spot
        //top
        private static Panel pPlate;
        /// <summary>
        /// Spot grid: column 0 holds the label, 1 the spot icon, 2 the Rf text and 3 the name combo
        /// box.
        /// </summary>
        private static DataGridView dVList;
        /// <summary>
        /// Area of the transient Rf text drawn by showSpotRf; hideSpotRf repaints this area to
        /// erase it.
        /// </summary>
        private static Rectangle rectMsg;  //目前显示的最后一个记录
        /// <summary>
        /// Label whose transient Rf text is on screen, or null; showSpotRf and hideSpotRf check it
        /// to avoid drawing or erasing twice.
        /// </summary>
        private static string lastRfMsg = null;//目前显示的最后一个记录
        //Spot
        private static string lastSpotName = "";
        /// <summary>
        /// Label of the selected spot or null; only one spot is selected at a time, and its handles
        /// are drawn again after each panel reDrawAll.
        /// </summary>
        static string Current_Selected_Spot = null;

        /// <summary>
        /// While true, geometry uses iCopyPlateW/H instead of the panel size; copyPlate sets it for
        /// the length of one export and clears it afterwards.
        /// </summary>
        private static bool bDrawPlateOnly = false;
        #endregion

        #region Control-related function

        /// <summary>
        /// Binds the panel and both grids and fixes the spot grid's behaviour: single full-row
        /// selection, icon column read-only, Rf and name columns editable. Must run before the
        /// other methods here, since nearly all of them dereference pPlate or dVList.
        /// </summary>
        public static void initPltControls(Panel pltPanel, DataGridView dVL, DataGridView dvLaneList)
        {
            pPlate = pltPanel;
            dVList = dVL;

            dVLaneList = dvLaneList;

            dVL.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dVL.MultiSelect = false;

            dVL.Columns[1].ReadOnly = true;
            dVL.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dVL.Columns[2].ReadOnly = false;
            dVL.Columns[2].Width = 50;
            dVL.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dVL.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dVL.Columns[3].ReadOnly = false;
            dVL.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dVLaneList.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }

        public static bool isPlateEdited()
        {
            return pltInfo.bEdited;
        }

        public static void setPlateEdited(bool bEdit)
        {
            pltInfo.bEdited = bEdit;
        }

        public static int getSEWidth()
        {
            return pltInfo.iSEWidth;
        }

        public static int getLaneLineWidth()
        {
            return pltInfo.iLaneLineWidth;
        }

        public static int getPltBorderWidth()
        {
            return pltInfo.iBorderLineWidth;
        }

        public static int getPltLaneLineStyle()
        {
            return pltInfo.iLaneLineStyle;
        }

        public static Color getPltBGColor()
        {
            return pltInfo.clrBGColor;
        }

        /// <summary>
        /// Returns a copy of the struct; changes to it take effect only when passed back through
        /// setPlateInfo.
        /// </summary>
        public static sPlatInfo getPlateInfo()
        {
            return pltInfo;
        }

        /// <summary>
        /// Returns the live spot table itself, so changes made through it bypass the grid and the
        /// repaint logic.
        /// </summary>
        public static Hashtable getSpotInfo()
        {
            return hSpots;
        }

        public static void setHashSpotInfo(Hashtable hSpot)
        {
            hSpots = hSpot;
        }

        /// <summary>
        /// Replaces the plate settings whole. A caller that wants this undoable sets aUndoFlag to
        /// LANEPLATEUNDO first so the previous settings are kept; the annotation text is then
        /// rebuilt from the new settings without touching the timestamp.
        /// </summary>
        public static void setPlateInfo(sPlatInfo aPlt)
        {
            //Undo最后一次操作
            if(aUndoFlag == (int)UNDOFLAG.LANEPLATEUNDO)
            {
                sPlatInfoUndo = pltInfo;
            }
            pltInfo = aPlt;

            //+++++20131031
            setAnnoString(false);
        }

        public static int getPltMinLane()
        {
            return MIN_LANES;
        }

        public static int getPltMaxLane()
        {
            return MAX_LANES;
        }

        public static int getPltLanes()
        {
            return pltInfo.iLanes;
        }

        #endregion

        #region Move function
        /// <summary>
        /// Converts a dragged line's new top into the stored percentage. The line centre is nNewTop
        /// plus half the line width (integer halving), measured from the bottom for the start line
        /// and from the top for the end line. With height 400 and width 4, a start top of 358 gives
        /// centre 360 and dStart = (1 - 360/400) * 100, about 10; an end top of 38 gives dEnd =
        /// 40/400 * 100 = 10.
        /// </summary>
        public static void setSEPosition(string sDesObj, int nNewTop)
        {
            double dS = pltInfo.dStart;
            double dE = pltInfo.dEnd;

            if (sDesObj == DESC_START)
            {
                dS = (1.0 - 1.0 * (nNewTop + pltInfo.iSEWidth / 2) / pPlate.Height) * 100;
            }
            else
            {
                dE = 1.0 * (nNewTop + pltInfo.iSEWidth / 2) / pPlate.Height * 100;
            }


            // In copy mode the same formulas are recomputed against the copy height, replacing the
            // panel-based values above.
            if (bDrawPlateOnly)
            {
                if (sDesObj == DESC_START)
                {
                    dS = (1.0 - 1.0 * (nNewTop + pltInfo.iSEWidth / 2) / pltInfo.iCopyPlateH) * 100;
                }
                else
                {
                    dE = 1.0 * (nNewTop + pltInfo.iSEWidth / 2) / pltInfo.iCopyPlateH * 100;
                }
            }

            setSERate(dS, dE);
        }

        public static void setSERate(double dS, double dE)
        {
            pltInfo.dStart = dS;
            pltInfo.dEnd = dE;
        }
        #endregion

        #region Global function
        /// <summary>
        /// Maps a transparency percentage to an alpha value: 0% gives 255 (opaque), 100% gives 0,
        /// and values outside 0..100 are clamped. For 30%, d = 0.7 and 0.7 * 255, about 178.5,
        /// truncates to 178.
        /// </summary>
        public static int getTransparence(int nPercent)
        {
            double d = 1 - (double)nPercent / 100;
            d = d < 0 ? 0 : d;
            d = d > 1 ? 1 : d;
            return (int)(d * (double)255);
        }
        #endregion

        #region SpotLabel function

        /// <summary>
        /// Returns the next free label, or null once the lanes hold 52 spots. While nCurSeedIndex
        /// is below 52 it hands out characters in order and advances; after that it scans the pool
        /// from the start for the first label not in hSpots, so once A..z have been used and C is
        /// deleted, the next label is C.
        /// </summary>
        public static string getNextLabel()
        {
            string sR = null;

            if (canNotAddMoreSpot())
            {
                return sR;
            }

            if (pltInfo.nCurSeedIndex >= sSeedStr.Length)
            {
                for (int i = 0; i < sSeedStr.Length; i++)
                {
                    string s = sSeedStr.Substring(i, 1);
                    if (!hSpots.ContainsKey(s))
                    {
                        sR = s;
                        break;
                    }
                }
            }
            else
            {
                sR = sSeedStr.Substring(pltInfo.nCurSeedIndex, 1);
                pltInfo.nCurSeedIndex++;
            }
            return sR;
        }

        #region copy plate bug
        /// <summary>
        /// Position of a label in the label pool, or -1 if the string is not in it.
        /// </summary>
        public static int getSeedIndex(string sLabel)
        {
            return sSeedStr.IndexOf(sLabel);
        }
        #endregion

        public static void setCurSeedIdx(int curIdx)
        {
            pltInfo.nCurSeedIndex = curIdx;
        }

        private static void resetSeed()
        {
            pltInfo.nCurSeedIndex = 0;
        }

        #endregion

        #region SpotSelect function

        /// <summary>
        /// Makes sLabel the only selected spot: unknown or already selected labels are ignored, the
        /// old selection's area is repainted to remove its handles, the new label is recorded, its
        /// handles are drawn straight onto the panel, and its grid row is selected and scrolled
        /// into view.
        /// </summary>
        public static void selectASpot(string sLabel)
        {

            if (!isLabelExists(sLabel))
            {
                return;
            }
            if (isSpotSelected(sLabel))//已经被选中，返回
            {
                return;
            }

            //目前有选中spot
            clearSpotSelected();

            //选中标记
            Current_Selected_Spot = sLabel;

            drawSpotSelectMark(Current_Selected_Spot);

            //list
            selectASpotInList(sLabel);
        }


        /// <summary>
        /// Drops the selection. The old spot's full extent is taken before the label is cleared and
        /// the repaint runs after, so reDrawAll does not draw the handles back. A selection naming
        /// a label no longer in hSpots is dropped without repainting.
        /// </summary>
        public static void clearSpotSelected()
        {
            //没有图点
            if (Current_Selected_Spot == null)
            {
                return;
            }

            if (!isLabelExists(Current_Selected_Spot))
            {
                Current_Selected_Spot = null;
                return;
            }

            //获取点的固有大小区域
            Rectangle r = getSpotMaxRect(Current_Selected_Spot);

            //取消选中标记
            Current_Selected_Spot = null;

            //重画，包括RF
            reDrawAll(r);
            //重绘点的时候，标记也就不见了
        }

        public static string getSelectedSpot()
        {
            return Current_Selected_Spot;
        }

        #endregion

        #region Spot Info Set & Get function

        /// <summary>
        /// Returns a copy of the stored struct; for a label not in the table the Hashtable yields
        /// null and the unboxing cast throws.
        /// </summary>
        public static sSpotInfo getSpotInfoByLabel(string sLabel)
        {
            return (sSpotInfo)hSpots[sLabel];
        }

        private static Rectangle getSpotRect(string sLabel)
        {
            sSpotInfo s = (sSpotInfo)hSpots[sLabel];
            // The spot with its border and a 3-pixel pad on each side.
            int l = getSpotLeft(s) - s.nBorderSize - 3;
            int t = getSpotTop(s) - s.nBorderSize - 3;
            // For a 20-pixel-wide spot with border 2 the width is 20 + 2 * (2 + 3) = 30.
            int w = s.nWidth + 2 * (s.nBorderSize + 3);
            int h = s.nHeight + 2 * (s.nBorderSize + 3);

            Rectangle r = new Rectangle(l, t, w, h);
            return r;
        }


        /// <summary>
        /// Works out to the lane's centre x, since getSpotLeft subtracts the same half width that
        /// is added back here.
        /// </summary>
        public static int getSpotCenteX(string sLabel)
        {            
            sSpotInfo s = (sSpotInfo)hSpots[sLabel];
            int l = getSpotLeft(s);
            return l + s.nWidth / 2;
        }

        /// <summary>
        /// Works out to the y of the spot's Rf from getYbyRF, since getSpotTop subtracts the same
        /// half height added here.
        /// </summary>
        public static int getSpotCenteY(string sLabel)
        {
            sSpotInfo s = (sSpotInfo)hSpots[sLabel];
            int l = getSpotTop(s);
            return l + s.nHeight / 2;
        }

        public static int getSpotBorderSize(string sLabel)
        {
            return ((sSpotInfo)hSpots[sLabel]).nBorderSize;
        }

        public static bool isSpotSelected(string sLabel)
        {
            return sLabel == Current_Selected_Spot;
        }

        /// <summary>
        /// Draws the four SELECT_MARK_SIZE squares just outside the spot's corners, in black with
        /// the spot's border size as pen width. They are painted straight onto the panel, so a
        /// later repaint of that area removes them unless the spot is still selected.
        /// </summary>
        private static void drawSpotSelectMark(string sLabel)
        {
            sSpotInfo s = (sSpotInfo)hSpots[sLabel];
            int left = getSpotLeft(s);
            int top = getSpotTop(s);            

            Graphics g = pPlate.CreateGraphics();

            Pen p;
            p = new Pen(s.clrBorderColor, s.nBorderSize);
            p.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            p.Color = Color.Black;

            g.DrawRectangle(p, left - SELECT_MARK_SIZE, top - SELECT_MARK_SIZE, SELECT_MARK_SIZE, SELECT_MARK_SIZE);

            g.DrawRectangle(p, left - SELECT_MARK_SIZE, top + s.nHeight, SELECT_MARK_SIZE, SELECT_MARK_SIZE);

            g.DrawRectangle(p, left + s.nWidth, top - SELECT_MARK_SIZE, SELECT_MARK_SIZE, SELECT_MARK_SIZE);

            g.DrawRectangle(p, left + s.nWidth, top + s.nHeight, SELECT_MARK_SIZE, SELECT_MARK_SIZE);

            g.Dispose();
            p.Dispose();
        }

        public static string getSpotRFString(string sLabel)
        {
            return getSpotRFValue(sLabel).ToString(TLCPlate.RF_FORMAT);
        }

        public static string getSpotName(string sLabel)
        {
            return ((sSpotInfo)hSpots[sLabel]).sName;
        }

        public static double getSpotRFValue(string sLabel)
        {
            return ((sSpotInfo)hSpots[sLabel]).dRF;
        }

        /// <summary>
        /// The Hashtable holds boxed structs, so the value is unboxed, changed and stored back;
        /// changing s alone would leave the table untouched. The other per-field setters on hSpots
        /// and hLanes follow the same read-modify-write pattern.
        /// </summary>
        public static void setSpotName(string sLabel, string sName)
        {
            sSpotInfo s = (sSpotInfo)hSpots[sLabel];
            s.sName = sName;
            hSpots[sLabel] = s;
        }


        /// <summary>
        /// Moves a spot to another lane, clamping the number into 1..iLanes, so a getLaneNobyX
        /// result of 0 or past the last lane lands on the nearest edge lane. Nothing happens when
        /// the lane is unchanged, and no repaint is done here; moveASpotByTopLane handles that.
        /// </summary>
        private static void setSpotLane(string sLabel, int nLaneNo)
        {
            int n = nLaneNo;
            sSpotInfo s = (sSpotInfo)hSpots[sLabel];
            if (s.iLaneNo == n)
            {
                return;
            }
            if (n < MIN_LANES)
            {
                n = MIN_LANES;
            }

            if (n > pltInfo.iLanes)
            {
                n = pltInfo.iLanes;
            }
            s.iLaneNo = n;
            hSpots[sLabel] = s;
        }

        /// <summary>
        /// Stores Rf clamped to 0..1 and rounded to two decimals, so 1.234 becomes 1 and 0.456
        /// becomes 0.46; the rounding keeps repeated 0.01 steps on exact two-decimal values.
        /// </summary>
        public static void setSpotRF(string sLabel, double dRf)
        {
            sSpotInfo s = (sSpotInfo)hSpots[sLabel];
            if (dRf > 1)
            {
                dRf = 1;
            }

            if (dRf < 0)
            {
                dRf = 0;
            }
            s.dRF = Math.Round(dRf, 2);
            hSpots[sLabel] = s;
        }

        /// <summary>
        /// Turns a y coordinate into Rf as the fraction of the way from the start line centre up to
        /// the end line centre. With start centre 362 and end centre 42 the distance is 320, so y =
        /// 202 gives (362 - 202) / 320 = 0.5; points below start or above end are clamped by
        /// setSpotRF.
        /// </summary>
        public static void setSpotRFByY(string sLabel, int newY)
        {          
            int iSEDistance = getSEDistance();

            int iStartY = getStartCenterY();

            double dRf = (double)(iStartY - newY) / iSEDistance;

            setSpotRF(sLabel, dRf);
        }


        /// <summary>
        /// Adds a spot that already has a label, as when loading, without drawing it; returns false
        /// and changes nothing when the label is taken. The name joins the grid's combo items
        /// before the row is added, so the row's name is among them.
        /// </summary>
        public static bool appendASpot(sSpotInfo aSpot)
        {
            string sLabel = aSpot.sLabel;
            if (isLabelExists(sLabel))
            {
                //已存在
                return false;
            }

            hSpots.Add(sLabel, aSpot);
            
            //将新插入的数据的Name存入DataGridView的ComboBox中
            setSpotNameToDVList(aSpot);

            addASpotToList(sLabel);

            return true;
        }

        /// <summary>
        /// Column 3 is a combo box column; a non-empty name is added to its items only if not
        /// already present, so no duplicates appear.
        /// </summary>
        private static void setSpotNameToDVList(sSpotInfo aSpot)
        {
            if (aSpot.sName != null && aSpot.sName != "")
            {
                DataGridViewComboBoxColumn dVCBSpotName = (DataGridViewComboBoxColumn)dVList.Columns[3];
                if (!dVCBSpotName.Items.Contains(aSpot.sName))
                {
                    dVCBSpotName.Items.Add(aSpot.sName);
                }
            }
        }
        #endregion

        #region Add Spot function

        /// <summary>
        /// Creates a spot with the default appearance in nLaneNo and returns its label, or null
        /// when no label is free. The lane number is not checked here, which lets addLane create
        /// the spot before raising iLanes. The spot is drawn straight onto the panel, listed, and
        /// the plate marked edited.
        /// </summary>
        public static string addASpot(int nLaneNo)
        {
            sSpotInfo sSpot;
            string sLabel;
            sLabel = getNextLabel();
            if (sLabel == null)
            {
                return sLabel;
            }

            // Struct assignment copies every default field; only label and lane are then changed.
            sSpot = default_Spot_Info;
            sSpot.sLabel = sLabel;
            sSpot.iLaneNo = nLaneNo;
            hSpots.Add(sLabel, sSpot);
            Graphics g = pPlate.CreateGraphics();
            drawASpot(sLabel, getPlateRect(), g,false);
            g.Dispose();
            addASpotToList(sLabel);
            setPlateEdited(true);

            return sLabel;
        }

        /// <summary>
        /// Builds the grid icon: a 19-pixel-high drawing whose width follows the spot's aspect
        /// ratio including border, with room for one label character on the left. A 20x10 spot with
        /// border 2 gives rate 22/12, width round(34.83) = 35, and a bitmap of 35 + width of "A" +
        /// 3 + 4 by 19 + 4 + 3 = 26 pixels.
        /// </summary>
        private static Bitmap getACellBitMap(string sLabel)
        {
            sSpotInfo s = (sSpotInfo)hSpots[sLabel];
            SizeF sizeA = getStringSize("A", s.fLabelFont);
            int imgHeight = 19;
            int borderSize = s.nBorderSize;

            double hwRate = (double)(s.nWidth + borderSize) / (s.nHeight + borderSize);
            int imgWidth = (int)Math.Round(imgHeight * hwRate, 0, MidpointRounding.AwayFromZero);

            Bitmap bitmap = new Bitmap(imgWidth + (int)sizeA.Width + 3 + 2 * borderSize, imgHeight + 2 * borderSize + 3);
            Graphics g = Graphics.FromImage(bitmap);

            Rectangle r = new Rectangle(0, 0, bitmap.Width, bitmap.Height);

            // List mode places label and spot from 0,0 inside the bitmap rather than at their
            // plate positions.
            drawASpot(sLabel, r, g, true, 0, 0, imgWidth, imgHeight);
            g.Dispose();
            return bitmap;
        }


        /// <summary>
        /// Appends a grid row for a spot already in hSpots; the icon is set after the row is added,
        /// on the row as it now sits in the grid.
        /// </summary>
        private static void addASpotToList(string sLabel)
        {
            DataGridViewRow dR = new DataGridViewRow();
            sSpotInfo s = (sSpotInfo)hSpots[sLabel];
            dR.CreateCells(dVList);
            dR.Height = LIST_ROW_HEIGHT;
            dR.Cells[0].Value = sLabel;
            dR.Cells[2].Value = getSpotRFString(sLabel);
            dR.Cells[3].Value = s.sName; // 名称

            int iR = dVList.Rows.Add(dR);

            //display figure which is create by its attributes
            Bitmap bitmap = getACellBitMap(sLabel);
            dVList.Rows[iR].Cells[1].Value = bitmap;
        }

        public static void redrawSpotList()
        {
            Hashtable hS = getSpotInfo();
            if (hS == null)
            {
                return;
            }
            foreach (sSpotInfo s in hS.Values)
            {
                setSpotInfoToList(s.sLabel);
            }
        }

        /// <summary>
        /// Updates only the Rf text and icon of the spot's row; a label with no row is ignored.
        /// </summary>
        public static void setSpotInfoToList(string sLabel)
        {
            int iRow;
            iRow = getRowIndexByLabel(sLabel);
            if (iRow == -1)
            {
                return;
            }

            string sRF = getSpotRFString(sLabel);
            dVList[2, iRow].Value = sRF;

            //redraw spot（not display RF nor Label）
            Bitmap bitmap = getACellBitMap(sLabel);
            dVList[1, iRow].Value = bitmap;
        }
      
        private static void removeASpotFromList(string sLabel)
        {
            int iRow = getRowIndexByLabel(sLabel);
            if (iRow == -1)
            {
                return;
            }
            dVList.Rows.RemoveAt(iRow);
        }

        /// <summary>
        /// Drawing area: the whole panel, or the copy size while exporting.
        /// </summary>
        private static Rectangle getPlateRect()
        {
            Rectangle r = new Rectangle(0, 0, pPlate.Width, pPlate.Height);
            if (bDrawPlateOnly)
            {
                r = new Rectangle(0, 0, pltInfo.iCopyPlateW, pltInfo.iCopyPlateH);
            }
            return r;
         
        }

        public static void initSpotAndList()
        {

            // Starts an empty spot table and empties the grid; lanes and plate settings are left
            // as they are.
            hSpots = new Hashtable(); 
            hSpots.Clear();
            // The selection belongs to the old table; a label it names may not be in the new one.
            Current_Selected_Spot = null;

            resetDVList();
        }

        /// <summary>
        /// Rebuilds the spots with one default spot per lane 1..iLanes; labels continue from
        /// nCurSeedIndex, which newPlate resets beforehand.
        /// </summary>
        public static void initSpots()
        {
            //delete all lane
            initSpotAndList();

            for (int i = 0; i < pltInfo.iLanes; i++)
            {
                addASpot(i + 1);
            }
        }

        /// <summary>
        /// Removes rows from last to first so each RemoveAt index still exists.
        /// </summary>
        private static void resetDVList()
        {
            //-1 ，从下(上)添加到(从)上开始, 0起始行 
            for (int iRow = dVList.Rows.Count - 1; iRow >= 0; iRow--)
            {
                dVList.Rows.RemoveAt(iRow);
            }
        }

        #endregion

        #region Position function

        /// <summary>
        /// Pixel x of a lane centre. The usable width (panel minus border and margin on both sides)
        /// is split evenly with integer division before it becomes a double. With width 420, border
        /// 2, margin 8 and 4 lanes, each lane is 100 wide, so lane 1 is at 8 + 2 + 50 = 60 and lane
        /// 3 at 260.
        /// </summary>
        private static int getLaneX(int nLane)
        {
            double dWidth = (pPlate.Width - 2 * pltInfo.iBorderLineWidth - 2 * pltInfo.nPlateMargin) / pltInfo.iLanes;
            if (bDrawPlateOnly)
            {
                dWidth = (pltInfo.iCopyPlateW - 2 * pltInfo.iBorderLineWidth - 2 * pltInfo.nPlateMargin) / pltInfo.iLanes;
            }

            return pltInfo.nPlateMargin + pltInfo.iBorderLineWidth + (int)dWidth * (nLane - 1) + (int)dWidth / 2;
        }
        
        /// <summary>
        /// Start line centre y: its top plus half the line width.
        /// </summary>
        public static int getStartCenterY()
        {
            return getStartTop() + pltInfo.iSEWidth / 2;
        }

        /// <summary>
        /// Top of the start line: dStart percent of the height measured up from the bottom, so
        /// height 400 with dStart 10 gives 400 - 40 = 360.
        /// </summary>
        public static int getStartTop()
        {
            int nTop = (int)(pltInfo.dStart * pPlate.Height / 100);

            nTop = pPlate.Height - nTop;

            if (bDrawPlateOnly)
            {
                nTop = (int)(pltInfo.dStart * pltInfo.iCopyPlateH / 100);
                nTop = pltInfo.iCopyPlateH - nTop;
            }

            return nTop;
        }

        private static int getStartBottom()
        {
            return getStartTop() + pltInfo.iSEWidth;
        }

        public static int getEndCenterY()
        {
            return getEndTop() + pltInfo.iSEWidth / 2;
        }

        /// <summary>
        /// Top of the end line: dEnd percent of the height measured down from the top, so 10% of
        /// 400 gives 40.
        /// </summary>
        public static int getEndTop()
        {
            int nEnd = (int)(pltInfo.dEnd * pPlate.Height / 100);
 
            if (bDrawPlateOnly)
            {
                nEnd = (int)(pltInfo.dEnd * pltInfo.iCopyPlateH / 100);
            }

            return nEnd;
        }

        private static int getEndBottom()
        {
            return getEndTop() + pltInfo.iSEWidth;
        }


        /// <summary>
        /// Pixel distance from the end centre down to the start centre; positive while the start
        /// line is below the end line, and the scale used to turn Rf into y and back.
        /// </summary>
        private static int getSEDistance()
        {
            return getStartCenterY() - getEndCenterY();
        }

        /// <summary>
        /// Inverse of setSpotRFByY: with start centre 362 and distance 320, Rf 0.5 maps to 362 -
        /// 160 = 202; the product is truncated toward zero.
        /// </summary>
        private static int getYbyRF(double dRF)
        {
            int iStartY = getStartCenterY();            
            return iStartY - (int)(getSEDistance() * dRF);
        }
        #endregion

        #region redraw function


        /// <summary>
        /// Skips creating a Graphics at all when lane lines are turned off.
        /// </summary>
        private static void reDrawLanes(Rectangle rClip)
        {
            if (pltInfo.iLaneLineStyle == TLCUtility.LINE_NONE)
            {
                return;
            }
            Graphics g = pPlate.CreateGraphics();
            reDrawLanes(rClip, g);
            g.Dispose();
        }

        /// <summary>
        /// Draws one vertical line per lane at its centre, from the bottom of the end line to the
        /// top of the start line, clipped to rClip.
        /// </summary>
        private static void reDrawLanes(Rectangle rClip, Graphics g)
        {
            if (pltInfo.iLaneLineStyle == TLCUtility.LINE_NONE)
            {
                return;
            }
            g.SetClip(rClip);
            Pen p;
            p = new Pen(pltInfo.clrLaneLineColor, pltInfo.iLaneLineWidth);
            p.DashStyle = TLCUtility.getLineStyle(pltInfo.iLaneLineStyle);

            for (int i = 0; i < pltInfo.iLanes; i++)
            {
                int x = getLaneX(i + 1);
                g.DrawLine(p, x, getEndBottom(), x, getStartTop());
            }
            p.Dispose();
        }

        /// <summary>
        /// Full repaint; does nothing before initPltControls has bound the panel.
        /// </summary>
        public static void reDrawAll()
        {
            if (pPlate == null)
            {
                return;
            }

            reDrawAll(getPlateRect());
        }

        /// <summary>
        /// Repaints one region of the panel: clears it to the background, then draws border, start
        /// and end lines, lane lines, lane names, every spot and the annotation, and last the
        /// selection handles. Nothing happens with an empty spot table, no panel or an empty
        /// region. Border, lines and lane names open their own Graphics, so only spots and
        /// annotation are drawn through g.
        /// </summary>
        public static void reDrawAll(Rectangle rClip)
        {

            if (hSpots == null || hSpots.Count <= 0)
            {
                return;
            }
            if (pPlate == null)
            {
                return;
            }
            if (rClip.Width == 0 || rClip.Height == 0)
            {
                return;
            }

            Graphics g = pPlate.CreateGraphics();
            g.SetClip(rClip);
            g.Clear(pltInfo.clrBGColor);

            drawPltBorder(rClip);
            drawSELine(rClip);
            reDrawLanes(rClip);
            reDrawAllLanesName();

            foreach (sSpotInfo s in hSpots.Values)
            {
                drawASpot(s.sLabel, rClip, g,false);
            }
            drawAnno(rClip, g);

            g.Dispose();

            // Handles are drawn after g is disposed because drawSpotSelectMark opens its own
            // Graphics on the panel.
            if (Current_Selected_Spot != null)
            {
                drawSpotSelectMark(Current_Selected_Spot);
            }
        }

        /// <summary>
        /// Same sequence drawn into any Graphics, used for bitmap export; it draws no selection
        /// handles, and when rClip is larger than the plate the extra area is just filled with the
        /// background.
        /// </summary>
        public static void reDrawAll(Rectangle rClip, Graphics g)
        {
            if (rClip.Width == 0 || rClip.Height == 0)
            {
                return;
            }
            g.SetClip(rClip);
            g.Clear(pltInfo.clrBGColor);

            drawPltBorder(rClip, g);
            drawSELine(rClip, g);
            reDrawLanes(rClip, g);
            //+++++20131224
            reDrawAllLanesName(g);

            foreach (sSpotInfo s in hSpots.Values)
            {
                drawASpot(s.sLabel, rClip, g,false);
            }
            drawAnno(rClip, g);
        }
        #endregion

        #region get spot & label position & boundary function

        /// <summary>
        /// Left edge of a spot: lane centre minus half the width.
        /// </summary>
        private static int getSpotLeft(sSpotInfo aS)
        {
            return getLaneX(aS.iLaneNo) - aS.nWidth / 2;
        }

        /// <summary>
        /// Top edge: the y of its Rf minus half the height, so the spot is centred on its Rf line.
        /// </summary>
        private static int getSpotTop(sSpotInfo aS)
        {
            return getYbyRF(aS.dRF) - aS.nHeight / 2;
        }

        public static int getSpotTopByLabel(string sLabel)
        {
            sSpotInfo s = (sSpotInfo)hSpots[sLabel];
            return getSpotTop(s);
        }

        private static Rectangle getLabelRect(string sLabel)
        {
            Graphics g = pPlate.CreateGraphics();
            Rectangle r = getLabelRect(sLabel, g);

            g.Dispose();

            return r;
        }

        /// <summary>
        /// Box for the label drawn left of the spot: sized to one capital A in the spot's label
        /// font, moved to x 0 if it would start left of the panel, and centred vertically on the
        /// spot. For a 20-pixel-high spot and a 14-pixel-high A the top moves down by 3.
        /// </summary>
        private static Rectangle getLabelRect(string sLabel, Graphics g)
        {
            sSpotInfo s = (sSpotInfo)hSpots[sLabel];
            int l = getSpotLeft(s);
            int t = getSpotTop(s);

            int h,w;

            //统一采用大写的A的大小
            StringFormat format = new StringFormat();
            SizeF sizeA = g.MeasureString("A", s.fLabelFont, 1000, format);
            format.Dispose();

            w = (int)sizeA.Width;
            h = (int)sizeA.Height;

            int iLeftL = l - w;
            if (iLeftL < 0)
            {
                iLeftL = 0;
            }

            t += (s.nHeight - h) / 2;

            Rectangle r;
            r = new Rectangle(iLeftL, t, w, h);

            return r;
        }

        private static int getSpotLaneNo(string sLabel)
        {
            return ((sSpotInfo)hSpots[sLabel]).iLaneNo;
        }
        #endregion

        #region mouse & Object function
        /// <summary>
        /// Returns the first spot whose box, edges included, contains the point; where spots
        /// overlap, the winner depends on Hashtable enumeration order.
        /// </summary>
        public static string isInSpot(int X, int Y)
        {
            foreach (sSpotInfo s in hSpots.Values)
            {
                int l = getSpotLeft(s);
                int t = getSpotTop(s);
                if (X >= l && X <= l + s.nWidth && Y >= t && Y <= t + s.nHeight)
                {
                    return s.sLabel;
                }
            }
            return null;
        }

        /// <summary>
        /// True inside the start line's band, from its top to its top plus the line width.
        /// </summary>
        private static bool isInStartLine(int Y)
        {
            return Y >= getStartTop() && Y <= getStartBottom();
        }

        private static bool isInEndLine(int Y)
        {
            return Y >= getEndTop() && Y <= getEndBottom();
        }

        /// <summary>
        /// Hit-tests the four corner handles of the selected spot, the same squares drawn by
        /// drawSpotSelectMark, and returns the matching DESC_SIZE_* name; null when nothing is
        /// selected or the point misses all four.
        /// </summary>
        private static string isInSelectSpotMark(int x, int y)
        {
            string sLabel = getSelectedSpot();

            //没有选中图点
            if (sLabel == "" || sLabel == null)
            {
                return null;
            }
            else
            {

                sSpotInfo aSpot = getSpotInfoByLabel(sLabel);

                int iL = getSpotLeft(aSpot);
                int iT = getSpotTop(aSpot);

                if (x >= (iL - SELECT_MARK_SIZE) && x <= iL)
                {
                    if (y >= (iT - SELECT_MARK_SIZE) && y <= iT)
                    {
                        return DESC_SIZE_LT;
                    }

                    if (y >= (iT + aSpot.nHeight) && y <= (iT + aSpot.nHeight + SELECT_MARK_SIZE))
                    {
                        return DESC_SIZE_LB;
                    }
                }
                else if (x >= (iL + aSpot.nWidth) && x <= (iL + aSpot.nWidth + SELECT_MARK_SIZE))
                {
                    if (y >= (iT - SELECT_MARK_SIZE) && y <= iT)
                    {
                        return DESC_SIZE_RT;
                    }

                    if (y >= (iT + aSpot.nHeight) && y <= (iT + aSpot.nHeight + SELECT_MARK_SIZE))
                    {
                        return DESC_SIZE_RB;
                    }
                }
            }

            return null;

        }

        //start ,end , anno, spot
        public static string findObjectByXY(int X, int Y)
        {
            //按照anno，spot,start & end的顺序，给出返回结果
            if (isInAnno(X, Y))
            {
                //anno在plate之下, 因此在start & end之上
                return DESC_ANNO;
            }

            // Handles are tested before spot bodies, so a corner handle wins where it overlaps
            // another spot.
            string t = isInSelectSpotMark(X, Y);
            if (t != null)
            {
                return t;
            }

            string s = isInSpot(X, Y);
            if (s != null)
            {
                return s;
            }

            // Start is tested before end, so where the two bands overlap the start line is
            // reported.
            if (isInStartLine(Y))
            {
                return DESC_START;
            }
            if (isInEndLine(Y))
            {
                return DESC_END;
            }
            return null;
        }

        /// <summary>
        /// Moves the annotation's top-left to the given point and repaints the union of its old and
        /// new boxes, which both erases the old text and draws the new.
        /// </summary>
        public static void moveAnnoByXY(int X, int Y)
        {
            //原Anno位置
            Rectangle r0 = getAnnoRect();

            pltInfo.nAnnoLeft = X;
            pltInfo.nAnnoTop = Y;

            Rectangle r = getAnnoRect();
            Rectangle rM = getMaxRect(r0, r);
            reDrawAll(rM);
        }

        /// <summary>
        /// Hit-tests the padded annotation box from getAnnoRect, edges included; always false while
        /// the annotation is hidden.
        /// </summary>
        private static bool isInAnno(int X, int Y)
        {
            if (!isAnnoShowing())
            {
                return false;
            }
            Rectangle r = getAnnoRect();

            if (X < r.Left || X > r.Left + r.Width || Y < r.Top || Y > r.Top + r.Height)
            {
                return false;
            }
            return true;
        }

        public static int getAnnoLeft()
        {
            return pltInfo.nAnnoLeft;
        }

        public static int getAnnoTop()
        {
            return pltInfo.nAnnoTop;
        }
        #endregion
 
        #region draw plate function

        private static void drawPltBorder(Rectangle rClip)
        {
            Graphics g = pPlate.CreateGraphics();
            drawPltBorder(rClip, g);
            g.Dispose();

        }

        /// <summary>
        /// Draws the border rectangle inset by the border width, sized to rClip in copy mode or to
        /// the panel otherwise; the extra - 1 keeps the right and bottom edges inside the drawing
        /// area, since DrawRectangle covers width + 1 pixels.
        /// </summary>
        private static void drawPltBorder(Rectangle rClip, Graphics g)
        {
            g.SetClip(rClip);
            Pen p;
            p = new Pen(pltInfo.clrBorderColor, pltInfo.iBorderLineWidth);
            if(bDrawPlateOnly)
            {
                //displace pic to make pic as relative position
                g.DrawRectangle(p, pltInfo.iBorderLineWidth, pltInfo.iBorderLineWidth, rClip.Width - 2 * pltInfo.iBorderLineWidth - 1, rClip.Height - 2 * pltInfo.iBorderLineWidth - 1);
            }
            else
            {
                //displace pic to make pic a relative position
                g.DrawRectangle(p, pltInfo.iBorderLineWidth, pltInfo.iBorderLineWidth, pPlate.Width - 2 * pltInfo.iBorderLineWidth - 1, pPlate.Height - 2 * pltInfo.iBorderLineWidth - 1);
            }

            p.Dispose();

        }

        public static void drawSELine(Rectangle rClip)
        {
            Graphics g = pPlate.CreateGraphics();
            drawSELine(rClip, g);
            g.Dispose();

        }

        /// <summary>
        /// Draws end and start lines as horizontal strokes of width iSEWidth across the plate
        /// between the borders, centred on their centre y values.
        /// </summary>
        public static void drawSELine(Rectangle rClip, Graphics g)
        {
            g.SetClip(rClip);
            //准备线(左(先)为Start,右(后)为End）
            Pen p;
            p = new Pen(pltInfo.clrSEColor, pltInfo.iSEWidth);
            if (bDrawPlateOnly)
            {
                g.DrawLine(p, pltInfo.iBorderLineWidth / 2, getEndCenterY(), rClip.Width - pltInfo.iBorderLineWidth - 1, getEndCenterY());
                g.DrawLine(p, pltInfo.iBorderLineWidth / 2, getStartCenterY(), rClip.Width - pltInfo.iBorderLineWidth - 1, getStartCenterY());
            }
            else
            {
                g.DrawLine(p, pltInfo.iBorderLineWidth/2, getEndCenterY() , pPlate.Width - pltInfo.iBorderLineWidth - 1, getEndCenterY());
                g.DrawLine(p, pltInfo.iBorderLineWidth/2, getStartCenterY() , pPlate.Width - pltInfo.iBorderLineWidth - 1, getStartCenterY());
            }
            p.Dispose();
        }

        public static void drawPlate()
        {
            reDrawAll();
        }
        #endregion

        #region sopt check function
        /// <summary>
        /// Null-safe membership test, used as the guard in most public spot operations.
        /// </summary>
        public static bool isLabelExists(string sLabel)
        {
            if (sLabel == null)
            {
                return false;
            }

            return hSpots.ContainsKey(sLabel);
        }
        #endregion

        #region spot R_f & name & label LandMarks
        /// <summary>
        /// Box for the Rf text: nRfWidth by nRfHeight, sitting right above the spot's top-left. It
        /// is shifted left to fit within the plate width and then clamped to x 0; with plate width
        /// 400, text width 60 and spot left 370, x becomes 340.
        /// </summary>
        private static Rectangle getSpotRfMsgRect(string sLabel)
        {
            sSpotInfo s = (sSpotInfo)hSpots[sLabel];
            int x = getSpotLeft(s);
            int y = getSpotTop(s);
            int w = pltInfo.nRfWidth;
            int h = pltInfo.nRfHeight;

            //1. ensure left side containing the entire RF string. 
            if (bDrawPlateOnly)
            {
                if (x + w > pltInfo.iCopyPlateW)
                {
                    x = pltInfo.iCopyPlateW - w;
                }
            }
            else
            {
                if (x + w > pPlate.Width)
                {
                    x = pPlate.Width - w;
                }
            }

            //2. ensure right side containing the entire RF string. 
            if (x < 0)
            {
                x = 0;
            }

            Rectangle r = new Rectangle(x, y - h, pltInfo.nRfWidth, pltInfo.nRfHeight);
            return r;
        }

        private static bool isRFShowing(string sLabel)
        {
            return ((sSpotInfo)hSpots[sLabel]).bRFShowing;
        }

        private static void setRFShowing(string sLabel, bool bRFShow)
        {
            sSpotInfo s = (sSpotInfo)hSpots[sLabel];
            s.bRFShowing = bRFShow;
            hSpots[sLabel] = s;
        }

        /// <summary>
        /// Shows a spot's Rf as transient text. It is skipped for unknown labels, when that spot's
        /// text is already up, or when the spot shows its Rf permanently; otherwise the box is kept
        /// in rectMsg so hideSpotRf can erase it.
        /// </summary>
        public static void showSpotRf(string sLabel)
        {
            if (!isLabelExists(sLabel))
            {
                return;
            }

            if (lastRfMsg == sLabel)
            {
                return;
            }
            if (isRFShowing(sLabel))
            {
                return;
            }
            Rectangle r = getSpotRfMsgRect(sLabel);
            rectMsg = r;
            Graphics g = pPlate.CreateGraphics();
            drawSpotRf(sLabel, r, g);
            g.Dispose();
            lastRfMsg = sLabel;
        }

        public static bool isSpotShowingRF(string sLabel)
        {
            if (sLabel == null)
            {
                return false;
            }
            if (!isLabelExists(sLabel))
            {
                return false;
            }
            return ((sSpotInfo)hSpots[sLabel]).bRFShowing;
        }

        /// <summary>
        /// Sets the persistent Rf flag of the selected spot and repaints its Rf box, which draws or
        /// erases the text.
        /// </summary>
        public static void setSelectedSpotRfShow(bool bShow)
        {
            string sLabel = getSelectedSpot();
            if (sLabel == null)
            {
                return;
            }
            setRFShowing(sLabel, bShow);
            Rectangle r = getSpotRfMsgRect(sLabel);
            reDrawAll(r);
        }

        /// <summary>
        /// Draws "Rf=" plus the two-decimal Rf at the top-left of the spot's Rf box; rClip is not
        /// applied here, so clipping is whatever g already has.
        /// </summary>
        public static void drawSpotRf(string sLabel, Rectangle rClip, Graphics g)
        {

            if (!isLabelExists(sLabel))
            {
                return;
            }
            Rectangle r = getSpotRfMsgRect(sLabel);

            SolidBrush myBrush = new SolidBrush(pltInfo.clrRfFontColor);
            Font f = new Font(pltInfo.sRFFontName, pltInfo.nRfFontSize);

            StringFormat format = new StringFormat();
            g.DrawString("Rf=" + getSpotRFString(sLabel), f, myBrush, r.Left, r.Top, format);
            format.Dispose();
            f.Dispose();
            myBrush.Dispose();
        }

        /// <summary>
        /// With bRedraw the previous transient text is erased first, so the text follows a spot
        /// that has just moved.
        /// </summary>
        public static void showSpotRf(string sLabel, bool bRedraw)
        {
            if (bRedraw)
            {
                hideSpotRf();
            }
            showSpotRf(sLabel);

        }

        /// <summary>
        /// Erases the transient Rf text by repainting rectMsg. If the remembered spot shows its Rf
        /// permanently, nothing is erased and lastRfMsg is kept.
        /// </summary>
        public static void hideSpotRf()
        {
            if (lastRfMsg == null)
            {
                return;
            }
            if (isLabelExists(lastRfMsg) && isRFShowing(lastRfMsg))
            {
                return;
            }
            reDrawAll(rectMsg);
            lastRfMsg = null;
        }
        #endregion

        #region spot move
        /// <summary>
        /// Union of everything drawn for a spot: Rf box, label box, padded spot box and, when
        /// named, the name box. Move and resize code repaints the union of this before and after a
        /// change, so every part is cleaned up even when Rf or label are hidden.
        /// </summary>
        public static Rectangle getSpotMaxRect(string sLabel)
        {
            Rectangle r1 = getSpotRfMsgRect(sLabel);
            Rectangle r2 = getLabelRect(sLabel);
            Rectangle r3 = getSpotRect(sLabel);
            Rectangle r = getMaxRect(r1, r2);
            string sSn = TLCPlate.getSpotName(sLabel);
            if (sSn == null || sSn == "")
            {
                return getMaxRect(r, r3);
            }
            Rectangle rName = getSpotNameMsgRect(sLabel);
            Rectangle r4 = getMaxRect(r, r3);
            return getMaxRect(r4, rName);
        }

        /// <summary>
        /// Bounding box of two rectangles: (0,0,10,10) and (5,5,10,10) give (0,0,15,15).
        /// </summary>
        public static Rectangle getMaxRect(Rectangle r1, Rectangle r2)
        {
            int l = Math.Min(r1.Left, r2.Left);
            int t = Math.Min(r1.Top, r2.Top);
            int r = Math.Max(r1.Right, r2.Right);
            int b = Math.Max(r1.Bottom, r2.Bottom);
            return new Rectangle(l, t, r - l, b - t);
        }

        /// <summary>
        /// Moves a dragged spot: the new Rf comes from the spot centre (top plus half height) and
        /// the lane is clamped by setSpotLane. The extent is taken before and after, and their
        /// union repainted.
        /// </summary>
        public static void moveASpotByTopLane(string sLabel, int iTop, int nLane)
        {
            if (!isLabelExists(sLabel))
            {
                return;
            }
            sSpotInfo s = (sSpotInfo)hSpots[sLabel];
            Rectangle r0 = getSpotMaxRect(s.sLabel);
            setSpotRFByY(sLabel, iTop + s.nHeight / 2);

            setSpotLane(sLabel, nLane);

            Rectangle r2 = getSpotMaxRect(s.sLabel);

            Rectangle rM = getMaxRect(r0, r2);

            reDrawAll(rM);
        }

        /// <summary>
        /// Same as moveASpotByTopLane without changing lane.
        /// </summary>
        public static void moveASpotByTop(string sLabel, int iTop)
        {
            if (!isLabelExists(sLabel))
            {
                return;
            }
            sSpotInfo s = (sSpotInfo)hSpots[sLabel];
            Rectangle r0 = getSpotMaxRect(s.sLabel);
            setSpotRFByY(sLabel, iTop + s.nHeight / 2);

            Rectangle r2 = getSpotMaxRect(s.sLabel);

            Rectangle rM = getMaxRect(r0, r2);

            reDrawAll(rM);
        }

        /// <summary>
        /// Sets Rf directly and repaints the union of the old and new extents.
        /// </summary>
        public static void moveASpotByRf(string sLabel, double dRf)
        {
            if (!isLabelExists(sLabel))
            {
                return;
            }

            Rectangle r0 = getSpotMaxRect(sLabel);

            setSpotRF(sLabel, dRf);

            Rectangle r2 = getSpotMaxRect(sLabel);

            Rectangle rM = getMaxRect(r0, r2);

            reDrawAll(rM);
        }

        #endregion

        #region draw spot
        /// <summary>
        /// Draws a spot at its plate position (bAbsoluPos false) or in list mode, always at its own
        /// size.
        /// </summary>
        public static void drawASpot(string sLabel, Rectangle rClip, Graphics g, bool bAbsoluPos)
        {
            sSpotInfo s = (sSpotInfo)hSpots[sLabel];            
            drawASpot(sLabel, rClip, g, bAbsoluPos, 0, 0, s.nWidth, s.nHeight);
        }

        /// <summary>
        /// Draws shape, optional label, optional persistent Rf text and name. On the plate, label
        /// and spot come from lane and Rf; in list mode the label goes at iL with its box centred
        /// in a 19-pixel row, and the spot sits right of it, TOP_MARGIN_INLIST below iT. A width or
        /// height of 0 means the spot's own size.
        /// </summary>
        private static void drawASpot(string sLabel, Rectangle rClip, Graphics g, bool bAbsoluPos, int iL, int iT, int nWidth, int nHeight)
        {
            sSpotInfo s = (sSpotInfo)hSpots[sLabel];

            // The label box is measured with a panel Graphics even when drawing into a bitmap, and
            // in list mode only its size is used.
            Rectangle LableRect = getLabelRect(s.sLabel);

            int iLaxisL = LableRect.Left;
            int iLaxisT = LableRect.Top;

            int spotL = getSpotLeft(s);
            int spotT = getSpotTop(s);

            int iNodeH = nHeight == 0 ? s.nHeight : nHeight;
            int iNodeW = nWidth == 0 ? s.nWidth : nWidth;

            if(bAbsoluPos == true)
            {
                iLaxisL = iL;
                iLaxisT = iT + (19 - LableRect.Height) / 2;

                spotL = iLaxisL + LableRect.Width;
                spotT = iT + TOP_MARGIN_INLIST;
            }

            //改为Bitmap截图，显示时不需要使用SetClip避免显示不出来
            //复位
            g.SetClip(rClip);            

            drawASpotNoLabel(g, s.sType,
                    s.bFill,
                    s.clrFillColor,
                    s.bGradient,
                    s.gradMode,
                    s.clrGradColor,
                    s.nTransparence,
                    s.nBorderStyle,
                    s.nBorderSize,
                    s.clrBorderColor,
                    spotL,
                    spotT,
                    iNodeW,
                    iNodeH);

            //draw label
            if (s.bLabelShowing)
            {
                SolidBrush myBrush = new SolidBrush(s.clrLabelColor);
                g.DrawString(s.sLabel, s.fLabelFont, myBrush, iLaxisL, iLaxisT);
                myBrush.Dispose();
            }
            if (s.bRFShowing)
            {
                drawSpotRf(s.sLabel, rClip, g);
            }

            drawSpotName(s.sLabel, rClip, g);
        }

        #endregion

        #region draw spot,name,label,R_f(below two functions)

        /// <summary>
        /// Translates appearance fields into TLCSpotBase.drawInfo and draws shape nType in the
        /// given box. Fill colour is set only when filling, gradient settings only with a gradient,
        /// and the border only when its style is not LINE_NONE, so LINE_NONE means no border
        /// whatever its size.
        /// </summary>
        public static void drawASpotNoLabel(Graphics g, string nType,
                    bool bFill,
                    Color clrFillColor,
                    bool bGradient,
                    int gradMode,
                    Color clrGradColor,
                    int nTransparence,
                    int nBorderStyle,
                    int nBorderSize,
                    Color clrBorderColor,
                    int iLeft,
                    int iTop,
                    int nW,
                    int nH)
        {

            TLCSpotBase.drawInfo dInfo = new TLCSpotBase.drawInfo();
            dInfo.bBorder = false;
            dInfo.bFill = false;

            if (bFill)
            {
                dInfo.bFill = bFill;
                dInfo.clrFillColor = clrFillColor;
            }

            dInfo.bGradient = bGradient;
            if (bGradient)
            {
                dInfo.gradMode = gradMode;
                dInfo.clrGradColor = clrGradColor;
            }

            dInfo.nTransparence = nTransparence;

            if (nBorderStyle != TLCUtility.LINE_NONE)
            {
                dInfo.bBorder = true;
                dInfo.dsDashStyle = TLCUtility.getLineStyle(nBorderStyle);
                dInfo.clrBorderColor = clrBorderColor;
                dInfo.fBorderSize = nBorderSize;
            }

            Rectangle newRect = new Rectangle(iLeft, iTop, nW, nH);

            TLCSpotBase.draw(newRect, nType, g, dInfo);
        }

        #endregion

        #region get Label & R_f & Name
        /// <summary>
        /// Grid readers by row index; the casts expect string cell values, as put there by
        /// addASpotToList and refreshDVList.
        /// </summary>
        public static string getLabelByDVRowIndex(int iRow)
        {
            return (string)dVList.Rows[iRow].Cells[0].Value;
        }

        public static string getRFByDVRowIndex(int iRow)
        {
            return (string)dVList.Rows[iRow].Cells[2].Value;
        }

        public static string getNameByDVRowIndex(int iRow)
        {
            return (string)dVList.Rows[iRow].Cells[3].Value;
        }
        #endregion

        #region data list
        #region data list function
        private static void selectASpotInList(string sLabel)
        {
            // Rows are found by label; a label with no row is ignored.
            int iRow = getRowIndexByLabel(sLabel);
            if (iRow == -1)
            {
                return;
            }
            // Mono's grid keeps earlier rows selected even with MultiSelect off.
            dVList.ClearSelection();
            dVList.Rows[iRow].Selected = true;
            displayRowInList(iRow);
        }

        /// <summary>
        /// Scrolls only when the row is off screen, so a visible row leaves the view as it is.
        /// </summary>
        private static void displayRowInList(int iRow)
        {
            if (dVList.Rows[iRow].Displayed)
            {
                return;
            }
            dVList.FirstDisplayedScrollingRowIndex = iRow;
        }

        /// <summary>
        /// Linear search of column 0; returns -1 when no row holds the label.
        /// </summary>
        private static int getRowIndexByLabel(string sLabel)
        {
            for (int i = 0; i < dVList.Rows.Count; i++)
            {
                if (getLabelByDVRowIndex(i) == sLabel)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Rewrites just the Rf text of the spot's row.
        /// </summary>
        public static void setNewRfInList(string sLabel)
        {
            int iRow;
            iRow = getRowIndexByLabel(sLabel);
            if (iRow == -1)
            {
                return;
            }

            string sRF = getSpotRFString(sLabel);

            dVList[2, iRow].Value = sRF;
        }

        /// <summary>
        /// Rewrites just the icon, after size or label visibility changes.
        /// </summary>
        private static void setNewImgInList(string sLabel)
        {
            int iRow;
            iRow = getRowIndexByLabel(sLabel);
            if (iRow == -1)
            {
                return;
            }

            Bitmap bitmap = getACellBitMap(sLabel);
            dVList[1, iRow].Value = bitmap;
        }

        #endregion

        //Add New Spot in Selected Lane
        public static bool addASpotInSelectedLane()
        {
            // Adds a default spot to the selected spot's lane, selects it and records it as the
            // undoable SPOTADD; nothing happens without a selection or a free label.
            string sLabel = getSelectedSpot();
            if (sLabel == null)
            {
                return false;
            }

            string sNew = addASpot(getSpotLaneNo(sLabel));

            if (sNew == null)
            {
                return false;
            }

            selectASpot(sNew);

            //20131223 添加Undo功能
            aUndoFlag = (int)UNDOFLAG.SPOTADD;
            sUndoSpotLable = sNew;

            return true;
        }

        /// <summary>
        /// Nearest other spot in the same lane on one side of this one: bLGThanMe picks the
        /// smallest Rf at or above it, otherwise the largest at or below. For a spot at 0.3 with
        /// lane-mates at 0.4, 0.5 and 0.1, up gives 0.4 and down gives 0.1; a lane-mate with equal
        /// Rf counts on both sides, and null means there is none.
        /// </summary>
        private static string getNextSpot(string sLabel, bool bLGThanMe)
        {
            double dRf;
            int iLane = getSpotLaneNo(sLabel);
            double dME = getSpotRFValue(sLabel);
            string sR = null;

            if (bLGThanMe)
            {
                dRf = 1;
            }
            else
            {
                dRf = 0;
            }

            foreach (sSpotInfo s in hSpots.Values)
            {
                if (bLGThanMe)
                {
                    if (s.iLaneNo == iLane && s.sLabel != sLabel)
                    {
                        if (s.dRF <= dRf && s.dRF >= dME)
                        {
                            dRf = s.dRF;
                            sR = s.sLabel;
                        }
                    }
                }
                else
                {
                    if (s.iLaneNo == iLane && s.sLabel != sLabel)
                    {
                        if (s.dRF >= dRf && s.dRF <= dME)
                        {
                            dRf = s.dRF;
                            sR = s.sLabel;
                        }
                    }
                }
            }

            return sR;
        }

        /// <summary>
        /// Counts spots in lanes 1..iLanes, one lane at a time.
        /// </summary>
        public static int getTotalSpotCnt()
        {
            int iCnt = 0;
            for (int i = 1; i <= pltInfo.iLanes; i++)
            {
                iCnt += getSpotCnt(i);
            }
            return iCnt;
        }

        private static int getSpotCnt(int nLaneNo)
        {
            int iCnt = 0;
            foreach (sSpotInfo s in hSpots.Values)
            {
                if (s.iLaneNo == nLaneNo)
                {
                    iCnt++;
                }
            }
            return iCnt;
        }

        /// <summary>
        /// True only when the selected spot is the last one in the only remaining lane, the one
        /// case delASpot refuses; with no valid selection it reports false and delASpot then fails
        /// on its own checks.
        /// </summary>
        public static bool canNotDeleteSpot()
        {
            string sL = getSelectedSpot();
            if (sL == null || sL == "" || !isLabelExists(sL))
            {
                return false;
            }

            sSpotInfo s = (sSpotInfo)hSpots[sL];
            int iCnt = getSpotCnt(s.iLaneNo);
            return canNotDelMoreLane() && iCnt <= 1;
        }

        /// <summary>
        /// Deletes the selected spot, saving it for undo as SPOTDEL before removal; returns false
        /// when nothing was deleted.
        /// </summary>
        public static bool delASpot()
        {
            if (canNotDeleteSpot())
            {
                return false;
            }

            string sL = getSelectedSpot();
            if (sL == null)
            {
                return false;
            }
            if (!isLabelExists(sL))
            {
                return false;
            }
            //+++++20131223
            sUndoSpotInfo = (sSpotInfo)hSpots[sL];
            aUndoFlag = (int)UNDOFLAG.SPOTDEL;
            delASpot(sL);
            return true;
        }

        /// <summary>
        /// Removes a spot from table, panel and grid. Lane and extent are read first because both
        /// lookups need the spot still in hSpots. If the lane is now empty, the lane goes too and a
        /// recorded spot delete becomes a lane delete seeded with that spot; otherwise the lane's
        /// lowest-Rf spot is selected.
        /// </summary>
        private static void delASpot(string sLabel)
        {
            int iLaneNo = getSpotLaneNo(sLabel);

            Rectangle r = getSpotMaxRect(sLabel);

            hSpots.Remove(sLabel);
            Current_Selected_Spot = null;

            reDrawAll(r);

            //list
            removeASpotFromList(sLabel);

            //一道中的最后一个
            string sLabelS = getMinMaxSpotInLane(iLaneNo, false);
            if (sLabelS == null)
            {
                //+++++20131226
                if (aUndoFlag == (int)UNDOFLAG.SPOTDEL)//从Spot删除转入Lane删除
                {
                    aUndoFlag = (int)UNDOFLAG.LANEDEL;
                    hUndoSpotsInLane.Clear();
                    hUndoSpotsInLane.Add(sUndoSpotInfo);
                }
                delALane(iLaneNo);
            }
            else
            {
                selectASpot(sLabelS);
            }
            setPlateEdited(true);
        }

        /// <summary>
        /// Deletes the whole lane of the selected spot, refused at one lane or with no selection,
        /// and records LANEDEL; delALane fills the undo list.
        /// </summary>
        public static bool deleteLane()
        {
            if (pltInfo.iLanes <= MIN_LANES)
            {
                return false;
            }
            string sLabel = getSelectedSpot();
            if (sLabel == null)
            {
                return false;
            }

            int nlaneNo = getSpotLaneNo(sLabel);
            Current_Selected_Spot = null;
            //+++++20131223 Undo
            aUndoFlag = (int)UNDOFLAG.LANEDEL;
            hUndoSpotsInLane.Clear();
            delALane(nlaneNo);

            setPlateEdited(true);
        
            return true;
        }

        /// <summary>
        /// Deletes lane nLaneNo unless it is the only one. It snapshots hLanes for undo, then walks
        /// a copy of the labels because a Hashtable cannot be changed while it is being enumerated:
        /// spots in higher lanes move down one, and spots in the deleted lane go to the undo list
        /// and leave the grid. Deleting lane 2 of 4 leaves the spots of lanes 3 and 4 in lanes 2
        /// and 3.
        /// </summary>
        private static void delALane(int nLaneNo)
        {
            if (pltInfo.iLanes <= MIN_LANES)
            {
                return;
            }

            //+++++20131223
            //对应Lane的Undo处理
            if(hUndoLanes == null)
            {
                hUndoLanes = new Hashtable();
            }

            hUndoLanes.Clear();

            for (int i = 1; i <=  hLanes.Count; i++)
            {
                hUndoLanes.Add(i, (sLaneInfo)hLanes[i]);
            }

            Hashtable hNew = new Hashtable();
            int iIdx = 0;

            foreach (string sLabel in hSpots.Keys)
            {
                hNew.Add(iIdx, sLabel);
                iIdx++;
            }

            //打乱排列
            iIdx = 0;
            while (iIdx < hNew.Count)
            {
                string s = (string)hNew[iIdx];
                sSpotInfo sS = (sSpotInfo)hSpots[s];
                if (sS.iLaneNo > nLaneNo)
                {
                    sS.iLaneNo--;
                    hSpots[s] = sS;
                }
                else if (sS.iLaneNo == nLaneNo)
                {
                    //For Undo
                    hUndoSpotsInLane.Add(hSpots[s]);

                    hSpots.Remove(s);
                    removeASpotFromList(s);
                }
                iIdx++;
            }

            // The count drops only after the spots are renumbered; lane names follow, then a full
            // repaint with lane 1's lowest spot selected.
            pltInfo.iLanes--;//before add receive message;
            
            //+++++20131224
            delLaneNameFromTable(nLaneNo);

            reDrawAll();
            string sLabelS = getMinMaxSpotInLane(1, false);
            selectASpot(sLabelS);
        }

        /// <summary>
        /// Adds a lane at the right end holding one default spot, refused at MAX_LANES or with no
        /// label free. The spot is created for iLanes + 1 before the count rises, and the lane name
        /// entry exists before the repaint draws it. Records LANEADD with the new lane number.
        /// </summary>
        public static bool addLane()
        {
            if (canNotAddMoreLane())
            {
                return false;
            }

            int iNextLane = pltInfo.iLanes + 1;//before addlane++
            
            string sLabel = addASpot(iNextLane);

            if (sLabel == null)
            {
                return false;
            }
            //添加Lane 的 Name
            addLaneName(iNextLane);
            
            pltInfo.iLanes++;
            reDrawAll();
            selectASpot(sLabel);
            setPlateEdited(true);
            //+++++20131223
            aUndoFlag = (int)UNDOFLAG.LANEADD;
            aUndoLaneNum = pltInfo.iLanes;
            return true;
        }

        //plate info
        public static bool canNotAddMoreLane()
        {
            // Adding a lane also needs a free label, because each new lane starts with a spot.
            return pltInfo.iLanes >= MAX_LANES || canNotAddMoreSpot();
        }

        public static bool canNotDelMoreLane()
        {
            return pltInfo.iLanes <= MIN_LANES;
        }

        public static bool canNotAddMoreSpot()
        {
            int iCnt = getTotalSpotCnt();
            return iCnt >= sSeedStr.Length;
        }

        /// <summary>
        /// Starts a fresh plate from default_Plate_Info. Plate settings come first because
        /// initSpots and initLanes read iLanes, and lanes are built before the repaint because lane
        /// names are drawn from hLanes. Undo history is dropped, the file path cleared, and the
        /// edited flag reset after the builders have set it, leaving the last lane's top spot
        /// selected.
        /// </summary>
        public static void newPlate()
        {
            //plate info
            pltInfo = default_Plate_Info;
            // Labels start again at A, whatever plate the defaults were taken from.
            resetSeed();

            //+++++20131223
            aUndoFlag = (int)UNDOFLAG.NOUNDO;

            //LAYOUT
            initSpots();

            //lane
            initLanes();

            //redraw
            reDrawAll();
            //NOTE
            setAnnoString(true);

            TLCUtility.setFilePathInfo("");
            
            setPlateEdited(false);
            //选择front spot
            selectLastSpot();
        }

        /// <summary>
        /// Selects the spot with the highest Rf in the last lane; among equal Rf values the one
        /// found later wins, and an empty lane leaves the selection as it is.
        /// </summary>
        public static void selectLastSpot()
        {
            int iLane = pltInfo.iLanes;
            string sLabel = "";
            double dRF = 0;
            foreach (sSpotInfo s in hSpots.Values)
            {
                if (s.iLaneNo == iLane)
                {
                    if (s.dRF >= dRF)
                    {
                        dRF = s.dRF;
                        sLabel = s.sLabel;
                    }
                }
            }
            if(sLabel == "")
            {
                return;
            }

            selectASpot(sLabel);
        }
        #endregion

        #region anno

        /// <summary>
        /// Measures text with a temporary panel Graphics, limiting layout width to 1000 pixels.
        /// </summary>
        private static SizeF getStringSize(string sStr, Font fStr)
        {

            Graphics g = pPlate.CreateGraphics();

            SizeF sizeF = getStringSize(sStr, fStr, g);

            g.Dispose();

            return sizeF;
        }

        private static SizeF getStringSize(string sStr, Font fStr, Graphics g)
        {
            StringFormat format = new StringFormat();
            SizeF sizeF = g.MeasureString(sStr, fStr, 1000, format);
            format.Dispose();
            return sizeF;
        }

        /// <summary>
        /// Hides the annotation: the flag is cleared before the repaint so reDrawAll skips it and
        /// the box is erased, and the box is measured before position and border width return to
        /// their defaults.
        /// </summary>
        public static void hideAnno()
        {
            pltInfo.bAnnoShow = false;
            Rectangle r = getAnnoRect();
            //清除显示
            reDrawAll(r);
            //重置Anno的位置信息
            pltInfo.nAnnoLeft = default_Plate_Info.nAnnoLeft;
            pltInfo.nAnnoTop = default_Plate_Info.nAnnoTop;
            pltInfo.nAnnoBoderWidth = default_Plate_Info.nAnnoBoderWidth;
            setPlateEdited(true);
        }

        public static bool isAnnoShowing()
        {
            return pltInfo.bAnnoShow;
        }

        /// <summary>
        /// Annotation box padded by twice the border width on every side: text of 100x30 at (50,60)
        /// with border 1 gives (48,58,104,34).
        /// </summary>
        public static Rectangle getAnnoRect()
        {
            SizeF sizeF = getStringSize(pltInfo.sAnnoCurStr, pltInfo.fAnnoFont);
            int space = 2 * pltInfo.nAnnoBoderWidth;
            Rectangle r = new Rectangle(pltInfo.nAnnoLeft - space, pltInfo.nAnnoTop - space, (int)sizeF.Width + 2 * space, (int)sizeF.Height + 2 * space);
            return r;
        }

        private static void drawAnno()
        {
            if (!isAnnoShowing())
            {
                return;
            }

            Graphics g = pPlate.CreateGraphics();

            Rectangle r = getAnnoRect();

            drawAnno(r, g);

            g.Dispose();

        }

        /// <summary>
        /// Draws the annotation text at its position and a frame offset by the border width around
        /// it, clipped to rClip; the frame lies inside the larger getAnnoRect box, so repainting
        /// that box erases it.
        /// </summary>
        private static void drawAnno(Rectangle rClip, Graphics g)
        {
            if (!isAnnoShowing())
            {
                return;
            }

            g.SetClip(rClip);

            SolidBrush myBrush = new SolidBrush(pltInfo.clrAnnoColor);

            StringFormat format = new StringFormat();
            g.DrawString(pltInfo.sAnnoCurStr, pltInfo.fAnnoFont,
                                         myBrush,
                                         pltInfo.nAnnoLeft,
                                         pltInfo.nAnnoTop,
                                         format);

            SizeF sizeF = getStringSize(pltInfo.sAnnoCurStr, pltInfo.fAnnoFont, g);

            int nSpace = pltInfo.nAnnoBoderWidth;
            Pen bP = new Pen(pltInfo.clrAnnoColor, pltInfo.nAnnoBoderWidth);

            g.DrawRectangle(bP, pltInfo.nAnnoLeft - nSpace,
                                    pltInfo.nAnnoTop - nSpace,
                                    sizeF.Width + nSpace,
                                    sizeF.Height + nSpace
                                    );

            bP.Dispose();

            myBrush.Dispose();
            format.Dispose();
        }

        /// <summary>
        /// Builds the annotation text from the enabled parts in fixed order, timestamp, solvent,
        /// detector, user, comment, joined with CRLF; with only timestamp and user enabled the
        /// result is two lines, and an empty part is skipped along with its separator.
        /// </summary>
        private static void setAnnoString(bool bChangeTime)
        {
            string sR = "";

            // A new plate stamps the annotation with the time it was made.
            if (bChangeTime)
            {
                pltInfo.dtTimeStamp = DateTime.Now;
            }

            if (pltInfo.bShowTimeStamp && pltInfo.dtTimeStamp.ToString() != "" && pltInfo.sAnnoDTFormat != "")
            {
                sR += (sR != "") ? "\r\n" : "";
                sR += pltInfo.dtTimeStamp.ToString(pltInfo.sAnnoDTFormat);
            }

            if (pltInfo.bShowSolvent && pltInfo.sAnnoSolvent != "")
            {
                sR += (sR != "") ? "\r\n" : "";
                sR += pltInfo.sAnnoSolvent;
            }

            if (pltInfo.bShowDetect && pltInfo.sAnnoDetect != "")
            {
                sR += (sR != "") ? "\r\n" : "";
                sR += pltInfo.sAnnoDetect;
            }

            if (pltInfo.bShowUser && pltInfo.sAnnoUser != "")
            {
                sR += (sR != "") ? "\r\n" : "";
                sR += pltInfo.sAnnoUser;
            }

            if (pltInfo.bShowComment && pltInfo.sAnnoFreeComment != "")
            {
                sR += (sR != "") ? "\r\n" : "";
                sR += pltInfo.sAnnoFreeComment;
            }
            pltInfo.sAnnoCurStr = sR;
        }

        /// <summary>
        /// Rebuilds the text, optionally restamping the time, and draws it straight onto the panel.
        /// </summary>
        public static void showAnno(bool bChangeTime)
        {
            setAnnoString(bChangeTime);

            pltInfo.bAnnoShow = true;

            drawAnno();

            setPlateEdited(true);
        }
        #endregion

        #region screen change

        public static int getPltMinMargin()
        {
            return pltInfo.iMinMargin;
        }

        public static int getMinSEDistance()
        {
            return pltInfo.iDistanceSE;
        }

        /// <summary>
        /// Next spot upward for navigation: the nearest higher Rf in the same lane, else the lowest
        /// spot of the next lane, wrapping from the last lane to lane 1. With 3 lanes, leaving the
        /// top of lane 3 lands on lane 1's lowest spot.
        /// </summary>
        public static string getNextUpSpot(string sLabel)
        {

            int iLane = getSpotLaneNo(sLabel);

            string sL = getNextSpot(sLabel, true);

            if (sL == null)
            {
                int iLaneM = iLane == pltInfo.iLanes ? 1 : iLane+1;
                return getMinMaxSpotInLane(iLaneM,false);
            }
            else
            {
                return sL;
            }
        }

        /// <summary>
        /// Mirror of getNextUpSpot: the nearest lower Rf in the lane, else the highest spot of the
        /// previous lane, wrapping from lane 1 to the last.
        /// </summary>
        private static string getNextDownSpot(string sLabel)
        {
            int iLane = getSpotLaneNo(sLabel);
            string sL = getNextSpot(sLabel, false);
            if (sL == null)
            {
                int iLaneS = iLane > MIN_LANES ? iLane - 1 : pltInfo.iLanes;

                return getMinMaxSpotInLane(iLaneS, true);//最大，即下一个Lane的最上面
            }
            else
            {
                return sL;
            }
        }

        //记录一道上的基本信息
        //标签，RF
        private static string getMinMaxSpotInLane(int nLaneNo, bool bMaxRF)
        {
            // Lowest or highest Rf spot of a lane, or null when the lane is empty; the strict
            // comparisons keep the first spot found among equal Rf values.
            string l = null;
            double r = 0;
            foreach (sSpotInfo s in hSpots.Values)
            {
                if (s.iLaneNo == nLaneNo)
                {
                    if (l == null)
                    {
                        l = s.sLabel;
                        r = s.dRF;
                    }
                    if (bMaxRF)
                    {
                        if (s.dRF > r)
                        {
                            l = s.sLabel;
                            r = s.dRF;
                        }
                    }
                    else
                    {
                        if (s.dRF < r)
                        {
                            l = s.sLabel;
                            r = s.dRF;
                        }
                    }
                }
            }

            return l;
        }

        /// <summary>
        /// Moves the selection one step up, possibly into another lane.
        /// </summary>
        public static void moveToNextSpot()
        {
            string lb = getSelectedSpot();
            if (lb == null)
            {
                return;
            }

            string s = getNextUpSpot(lb);

            selectASpot(s);
        }

        public static void moveToPrevSpot()
        {
            string lb = getSelectedSpot();
            if (lb == null)
            {
                return;
            }

            string s = getNextDownSpot(lb);

            selectASpot(s);
        }

        /// <summary>
        /// Lowers the selected spot's Rf by 0.01 unless it is already 0, then refreshes its grid
        /// text and transient Rf text, so 0.50 becomes 0.49.
        /// </summary>
        public static void moveASpotDown()
        {
            string sLabel = getSelectedSpot();
            if (sLabel == null)
            {
                return;
            }

            double dCurRf = getSpotRFValue(sLabel);

            if (dCurRf <= 0)
            {
                return;
            }

            moveASpotByRf(sLabel, dCurRf - SPOT_MOVE_STEP_RF);

            setNewRfInList(sLabel);

            showSpotRf(sLabel, true);

            setPlateEdited(true);
        }

        /// <summary>
        /// Raises the selected spot's Rf by 0.01 unless it is already 1, refreshing the same
        /// displays.
        /// </summary>
        public static void moveASpotUp()
        {
            string sLabel = getSelectedSpot();
            if (sLabel == null)
            {
                return;
            }

            double dCurRf = getSpotRFValue(sLabel);

            if (dCurRf >= 1)
            {
                return;
            }

            moveASpotByRf(sLabel, dCurRf + SPOT_MOVE_STEP_RF);

            setNewRfInList(sLabel);

            showSpotRf(sLabel, true);

            setPlateEdited(true);
        }

        /// <summary>
        /// Grows the selected spot by 5% per side, rounding halves away from zero, so height 10
        /// becomes 11. When rounding leaves the size unchanged (9 * 1.05 = 9.45 rounds to 9) one
        /// pixel is added instead unless already at the maximum; setSpotSize clamps the result.
        /// </summary>
        public static void enLargeSelectedSpot()
        {
            string sLabel = getSelectedSpot();
            if (sLabel == null)
            {
                return;
            }

            sSpotInfo s = (sSpotInfo)hSpots[sLabel];

            int h = s.nHeight;
            int w = s.nWidth;

            int hFinal = (int)Math.Round(h * (1 + SPOT_SIZE_RATE), 0, MidpointRounding.AwayFromZero);
            if (hFinal == h && hFinal < SPOT_MAX_HEIGHT)
            {
                hFinal = hFinal + 1;
            }

            int wFinal = (int)Math.Round(w * (1 + SPOT_SIZE_RATE), 0, MidpointRounding.AwayFromZero);
            if (wFinal == w && wFinal < SPOT_MAX_WIDTH)
            {
                wFinal = wFinal + 1;
            }
     
            setSpotSize(sLabel, hFinal, wFinal);
            //list
            setNewImgInList(sLabel);
            //+++++20131030
            setPlateEdited(true);
        }

        /// <summary>
        /// Shrinks by 5% the same way: 10 * 0.95 = 9.5 rounds to 10, equal to the old size, so it
        /// becomes 9; size 1 stays 1.
        /// </summary>
        public static void shrinkSelectedSpot()
        {
            string sLabel = getSelectedSpot();
            if (sLabel == null)
            {
                return;
            }

            sSpotInfo s = (sSpotInfo)hSpots[sLabel];

            int h = s.nHeight;
            int w = s.nWidth;

            int hFinal = (int)Math.Round(h * (1 - SPOT_SIZE_RATE), 0, MidpointRounding.AwayFromZero);
            if (hFinal == h && hFinal > SPOT_MIN_HEIGHT)
            {
                hFinal = hFinal - 1;
            }
            int wFinal = (int)Math.Round(w * (1 - SPOT_SIZE_RATE), 0, MidpointRounding.AwayFromZero);
            if (wFinal == w && wFinal > SPOT_MIN_WIDTH)
            {
                wFinal = wFinal - 1;
            }

            setSpotSize(sLabel, hFinal, wFinal);
            //list
            setNewImgInList(sLabel);
            //+++++20131030
            setPlateEdited(true);
        }

        /// <summary>
        /// Sets a spot's size clamped to 1..80 in each direction, returning without repaint when
        /// nothing changes; otherwise repaints the union of the old and new extents.
        /// </summary>
        public static void setSpotSize(string sLabel, int height, int width)
        {
            int w, h;
            sSpotInfo s = (sSpotInfo)hSpots[sLabel];
            Rectangle r0 = getSpotMaxRect(sLabel);

            h = height < SPOT_MIN_HEIGHT ? SPOT_MIN_HEIGHT : height;
            h = h > SPOT_MAX_HEIGHT ? SPOT_MAX_HEIGHT : h;
            w = width < SPOT_MIN_WIDTH ? SPOT_MIN_WIDTH : width;
            w = w > SPOT_MAX_WIDTH ? SPOT_MAX_WIDTH : w;
            if (h == s.nHeight && w == s.nWidth)
            {
                return;
            }
            s.nHeight = h;
            s.nWidth = w;
            hSpots[sLabel] = s;
            Rectangle r2 = getSpotMaxRect(sLabel);

            Rectangle rM = getMaxRect(r0, r2);

            reDrawAll(rM);
        }
        #endregion

        #region plate copy

        /// <summary>
        /// Each public copyPlate variant passes a different RotateFlipType; this one uses
        /// Rotate270FlipNone.
        /// </summary>
        public static void copyPlateInHor90()
        {
            copyPlate(System.Drawing.RotateFlipType.Rotate270FlipNone);
        }

        public static void copyPlateInHor270()
        {
            copyPlate(System.Drawing.RotateFlipType.Rotate90FlipNone);
        }

        public static void copyPlate()
        {
            copyPlate(System.Drawing.RotateFlipType.RotateNoneFlipNone);
        }

        /// <summary>
        /// Renders the plate into a bitmap and puts it on the clipboard. bDrawPlateOnly follows
        /// bUsePLTDefSize for the duration, so the geometry helpers work to the copy size, and is
        /// cleared at the end; rotation is applied to the finished bitmap.
        /// </summary>
        private static void copyPlate(System.Drawing.RotateFlipType rtType)
        {
            bDrawPlateOnly = pltInfo.bUsePLTDefSize;

            Rectangle r = new Rectangle(0, 0, pPlate.Width, pPlate.Height);
            if (bDrawPlateOnly)
            {
                r = new Rectangle(0, 0, pltInfo.iCopyPlateW, pltInfo.iCopyPlateH);
            }

            Bitmap bitmap = new Bitmap(r.Width, r.Height);
            Graphics g = Graphics.FromImage(bitmap);
            reDrawAll(r, g);
            bitmap.RotateFlip(rtType);

            DataObject d = new DataObject();
            d.SetData(bitmap);
            // Passing true keeps the image on the clipboard after the application exits. The
            // bitmap stays undisposed: under Mono the clipboard renders it only when it is pasted.
            Clipboard.SetDataObject(d, true);
            g.Dispose();
            bDrawPlateOnly = false;
        }

        /// <summary>
        /// Largest size with the plate's aspect ratio that fits the given box. A 400x300 plate in
        /// 800x500 gives 666x500; in 600x500 the width 666 is too big, so the result is 600x450.
        /// </summary>
        public static Size enlargePlateSize(int nWidth, int nHeight)
        {
            Rectangle r = getPlateRect();
            int nNewH = nHeight;
            int nNewW = nWidth;

            nNewW = (int)((double)r.Width / r.Height * nHeight);
            if (nNewW > nWidth)
            {
                nNewW = nWidth;
                nNewH = (int)((double)r.Height / r.Width * nWidth);
            }
            Size sz = new Size(nNewW, nNewH);
            return sz;
        }


        /// <summary>
        /// Plate-only image, 10 pixels wider than the plate; the extra strip is filled with the
        /// background.
        /// </summary>
        public static Bitmap getPlateBitMapOnly()
        {
            Rectangle r = getPlateRect();
            Rectangle rN = new Rectangle(0, 0, r.Width + 10, r.Height);
            Bitmap bitmap = new Bitmap(rN.Width, rN.Height);
            Graphics g = Graphics.FromImage(bitmap);
            reDrawAll(rN, g);
            g.Dispose();
            return bitmap;
        }

        public static Bitmap getPlateListBitMap()
        {
            Rectangle pR = getPlateRect();
            Rectangle lR = getDVListRect();

            int nH = pR.Height > lR.Height ? pR.Height : lR.Height;
            nH += 40;

            Rectangle setR = new Rectangle(0, 0, pR.Width + lR.Width + 10, nH);

            Bitmap bitmap = new Bitmap(setR.Width, setR.Height);
            Graphics g = Graphics.FromImage(bitmap);
            reDrawAll(setR, g);

            if (bDrawPlateOnly)
            {
                drawListBitmap(g, pltInfo.iCopyPlateW, 1, 0, setR.Height - 20);
            }
            else
            {
                drawListBitmap(g, pPlate.Width, 1, 0, setR.Height - 20);
            }

            g.Dispose();
            return bitmap;
        }

        public static bool isPlatebUseDefSize()
        {
            return pltInfo.bUsePLTDefSize;
        }

        public static Size getPlateCopySize()
        {
            return new Size(pltInfo.iCopyPlateW, pltInfo.iCopyPlateH);
        }

        public static Size getPlatePrintSize()
        {
            return new Size(pltInfo.iPlateW, pltInfo.iPlateH);
        }

        /// <summary>
        /// Commits pending grid edits into the spot table first, so grid text and drawn spots agree
        /// in the image.
        /// </summary>
        public static void copyPlateList()
        {
            //最后的修正
            endDVEdit();
            Bitmap bitmap = getPlateListBitMap();
            DataObject d = new DataObject();
            d.SetData(bitmap);
            Clipboard.SetDataObject(d, true);
        }

        /// <summary>
        /// Writes the same plate-and-list image to a file in the given format, then disposes it.
        /// </summary>
        public static void savePlateListToFile(string sFileName, ImageFormat iFmt)
        {
            Bitmap bitmap = getPlateListBitMap();
            bitmap.Save(sFileName, iFmt);
            bitmap.Dispose();
        }

        /// <summary>
        /// Size of the whole spot list as drawn by drawListBitmap: widths of columns 1 onward,
        /// header plus every row height, plus the lane grid's header and rows stacked below.
        /// </summary>
        private static Rectangle getDVListRect()
        {
            //+++++20131025 Got the complete list not current displayed...
            int l = 0;
            int t = 0;
            int w = 0;
            int h = dVList.ColumnHeadersHeight;

            //Dont count the first column which is Invisible
            for (int i = 1; i < dVList.Columns.Count; i++)
            {
                w += dVList.Columns[i].Width;
            }
            for (int i = 0; i < dVList.Rows.Count; i++)
            {
                h += dVList.Rows[i].Height;
            }

            // list of lane name
            int hlanes = dVLaneList.ColumnHeadersHeight;
            
            for(int i = 0; i < dVLaneList.Rows.Count;i++)
            {
                hlanes += dVLaneList.Rows[i].Height;
            }

            h += hlanes;
            Rectangle r = new Rectangle(l, t, w, h);
            return r;
        }

        /// <summary>
        /// Draws the spot grid as a table at (iStartLeft, iStartTop): headers of columns 1 onward,
        /// then per row a 10x10 spot with its label followed by the text of columns 2 and up, with
        /// row rules and column separators. The lane grid follows below it, then a blue export line
        /// with app name, version and current time at (iCopyLeft, iCopyTop).
        /// </summary>
        private static void drawListBitmap(Graphics g, int iStartLeft, int iStartTop, int iCopyLeft, int iCopyTop)
        {
            Rectangle r = new Rectangle(0, 0, 10000, 10000);
            SolidBrush Brush = new SolidBrush(System.Drawing.Color.Black);
            Font f = System.Windows.Forms.Control.DefaultFont;
            StringFormat format = new StringFormat();

            Pen lineP = new Pen(System.Drawing.Color.Black, 1.0f);
            int l = iStartLeft;
            int t = iStartTop;
            //+++++20131025 Not include the first column Label Image which is Invisible
            for (int j = 1; j < dVList.Columns.Count; j++)
            {
                string sH = dVList.Columns[j].HeaderText;
                g.DrawString(sH, f, Brush, l, t, format);
                l += dVList.Columns[j].Width;
            }

            //+++++20131106 特殊处理Lanename的显示

            SizeF s = getStringSize("A", f);
            // Each row rule is drawn this many pixels above the row's bottom edge: half of the
            // header height minus one line of text.
            int iLaneNameSetH = (dVList.ColumnHeadersHeight - (int)s.Height) / 2;
            t += dVList.ColumnHeadersHeight;
            for (int i = 0; i < dVList.Rows.Count; i++)
            {
                l = iStartLeft;
                string sLabel = getLabelByDVRowIndex(i);

                drawASpot(sLabel, r, g, true, l, t, 10, 10);
                l += dVList.Columns[1].Width;
                for (int j = 2; j < dVList.Columns.Count; j++)
                {
                    string sV = dVList[j, i].Value.ToString();
                    g.DrawString(sV, f, Brush, l, t, format);
                    l += dVList.Columns[j].Width;
                }
                t += dVList.Rows[i].Height;
                g.DrawLine(lineP, iStartLeft, t - iLaneNameSetH, l, t - iLaneNameSetH);
            }
            g.DrawLine(lineP, iStartLeft, iStartTop + dVList.ColumnHeadersHeight, l, iStartTop + dVList.ColumnHeadersHeight);
            g.DrawLine(lineP, iStartLeft, iStartTop, l, iStartTop);
            l = iStartLeft;
            g.DrawLine(lineP, l, iStartTop, l, t - iLaneNameSetH);
            for (int j = 1; j < dVList.Columns.Count; j++)
            {
                l += dVList.Columns[j].Width;
                g.DrawLine(lineP, l, iStartTop, l, t - iLaneNameSetH);
            }

            // copy lane's name to bitmap
            drawLaneListBitmap(g, iStartLeft, t);


            Brush.Color = System.Drawing.Color.Blue;
            string sMsg = "Exported by ";
            sMsg += " " + TLCUtility.getAppName();
            sMsg += " " + TLCUtility.getAppVersion();
            DateTime d = DateTime.Now;
            sMsg += " " + d.ToString("yyyy/MM/dd HH:mm:ss");
            g.DrawString(sMsg, f, Brush, iCopyLeft, iCopyTop, format);


            Brush.Dispose();
            lineP.Dispose();
            format.Dispose();
        }

        #endregion

        #region config

        //config
        //2013-12-03
        public static void switchSelectedSpotRfShow()
        {
            // Toggles the persistent Rf display of the selected spot and repaints just its Rf box.
            string sLabel = getSelectedSpot();
            if (sLabel == null)
            {
                return;
            }
            bool bShow = isRFShowing(sLabel);
            setRFShowing(sLabel, !bShow);
            Rectangle r = getSpotRfMsgRect(sLabel);
            reDrawAll(r);

            setPlateEdited(true);
        }

        /// <summary>
        /// Replaces a spot's data whole, with no repaint or grid update.
        /// </summary>
        public static void setSpotInfo(string sLabel, sSpotInfo aSpot)
        {
            hSpots[sLabel] = aSpot;
        }

        //20131025
        public static void setDefAnno()
        {
            pltInfo = setDefAnno(pltInfo);
        }

        /// <summary>
        /// Copies annotation content, colour and border width from the defaults, leaving position,
        /// visibility, font and timestamp as they are.
        /// </summary>
        public static sPlatInfo setDefAnno(sPlatInfo aPlt)
        {
            sPlatInfo aP = aPlt;
            aP.bShowSolvent = default_Plate_Info.bShowSolvent;
            aP.bShowDetect = default_Plate_Info.bShowDetect;
            aP.bShowUser = default_Plate_Info.bShowUser;
            aP.bShowTimeStamp = default_Plate_Info.bShowTimeStamp;
            aP.bShowComment = default_Plate_Info.bShowComment;

            aP.sAnnoUser = default_Plate_Info.sAnnoUser;
            aP.sAnnoFreeComment = default_Plate_Info.sAnnoFreeComment;
            aP.clrAnnoColor = default_Plate_Info.clrAnnoColor;
            aP.nAnnoBoderWidth = default_Plate_Info.nAnnoBoderWidth;

            aP.sAnnoSolvent = default_Plate_Info.sAnnoSolvent;
            aP.sAnnoDetect = default_Plate_Info.sAnnoDetect;
            aP.sAnnoDTFormat = default_Plate_Info.sAnnoDTFormat;
            //rest use current;
            return aP;
        }
        #endregion

        #region mouse operater cut^move^resize
        //修改DataGridView中的最后返回结果 
        public static void endDVEdit()
        {
            // Commits edits in both grids, then copies spot Rf and name values back into hSpots.
            dVList.EndEdit();
            dVLaneList.EndEdit();
            saveAllDataInList();
        }

        /// <summary>
        /// Reads each row's Rf text and name into its spot. The Rf is stored as typed, without
        /// clamping or rounding, and text that double.Parse cannot read throws; a missing name
        /// becomes an empty string.
        /// </summary>
        public static void saveAllDataInList()
        {
            for (int i = 0; i < dVList.Rows.Count; i++)
            {
                string sLabel = getLabelByDVRowIndex(i);
                
                sSpotInfo s = (sSpotInfo)hSpots[sLabel];
                s.dRF = double.Parse(getRFByDVRowIndex(i));
                s.sName = getNameByDVRowIndex(i);
                if (s.sName == null)
                {
                    s.sName = "";
                }
                hSpots[sLabel] = s;
            }
        }

        /// <summary>
        /// Lane under an x coordinate, by rounding the position measured in lane widths. With width
        /// 420, border 2, margin 8 and 4 lanes, x 260 gives (260 + 50 - 10) / 100 = 3, and the
        /// boundary x 210 gives 2.5, which rounds to lane 3. Points outside the plate can give 0 or
        /// more than iLanes.
        /// </summary>
        public static int getLaneNobyX(int x)
        {
            int iLane;
            double dWidth = (pPlate.Width - 2.0 * pltInfo.iBorderLineWidth - 2.0 * pltInfo.nPlateMargin) / pltInfo.iLanes;
            if (bDrawPlateOnly)
            {
                dWidth = (pltInfo.iCopyPlateW - 2.0 * pltInfo.iBorderLineWidth - 2.0 * pltInfo.nPlateMargin) / pltInfo.iLanes;
            }
            double d = (x + dWidth / 2 - pltInfo.nPlateMargin - pltInfo.iBorderLineWidth) / dWidth;

            iLane = (int)Math.Round(d, 0, MidpointRounding.AwayFromZero);//分界处靠近右边的生成新的LaneIndex
            
            return iLane;
        }
        #endregion

        #region cut
        #region cut private function 
        #endregion
        /// <summary>
        /// Removes every empty lane from the highest number down, so the renumbering done by each
        /// delete never touches a lane not yet checked; delALane keeps the last remaining lane.
        /// </summary>
        public static void deleteNoSpotLanes()
        {
            //+++++20131025
            for (int nLaneNo = pltInfo.iLanes; nLaneNo >= MIN_LANES; nLaneNo--)
            {
                if (getSpotCnt(nLaneNo) <= 0)
                {
                    delALane(nLaneNo);
                }
            }
        }
        #endregion

        #region copy & Paste spot & Property
        /// <summary>
        /// Snapshot taken by setCopySpotinfo; as a struct copy, later edits to that spot do not
        /// change it.
        /// </summary>
        static sSpotInfo copy_Spot_Info;
        public static bool isHaveCopySpot = false;//该标志用来控制显示菜单中的"粘贴特性"功能
        /// <summary>
        /// Copies the selected spot, if any, and reports whether a copy is now held.
        /// </summary>
        public static bool setCopySpotinfo()
        {
            isHaveCopySpot = false;
            string sLabel = getSelectedSpot();
            if (sLabel != null && sLabel != "")
            {
                isHaveCopySpot = true;
                copy_Spot_Info = (sSpotInfo)hSpots[sLabel];
            }
            return isHaveCopySpot;
        }

        public static sSpotInfo getCopySpotinfo()
        {
            return copy_Spot_Info;
        }

        /// <summary>
        /// Pastes a new spot built from the copy into the selected spot's lane and selects it.
        /// </summary>
        public static void pasteSpotInSelectedLane()
        {
            string sLabel = getSelectedSpot();
            if (sLabel == null)
            {
                return;
            }

            string sNew = pasteSpot(getSpotLaneNo(sLabel));

            if (sNew != null)
            {
                selectASpot(sNew);
            }
        }

        /// <summary>
        /// Like addASpot but starting from copy_Spot_Info, so the new spot also carries the copied
        /// Rf, name and show flags; only label and lane are replaced.
        /// </summary>
        public static string pasteSpot(int nLaneNo)
        {
            sSpotInfo sSpot;
            string sLabel;
            sLabel = getNextLabel();
            if (sLabel == null)
            {
                return sLabel;
            }

            sSpot = copy_Spot_Info;
            sSpot.sLabel = sLabel;
            sSpot.iLaneNo = nLaneNo;
            hSpots.Add(sLabel, sSpot);
            Graphics g = pPlate.CreateGraphics();
            drawASpot(sLabel, getPlateRect(), g,false);
            g.Dispose();
            addASpotToList(sLabel);
            setPlateEdited(true);

            return sLabel;
        }

        /// <summary>
        /// Applies the copied appearance to the selected spot, skipped when the selection is the
        /// copied spot itself; the union of extents before and after is repainted.
        /// </summary>
        public static void pasteSpotPropertyToSelectedSpot()
        {
            string sLabel = getSelectedSpot();
            if (sLabel == null)
            {
                return;
            }
           
            if (sLabel == copy_Spot_Info.sLabel)
            {
                return;
            }
            Rectangle r0 = getSpotMaxRect(sLabel);
            string sName = pasteSpotProperty(getSpotLaneNo(sLabel), sLabel);
            selectASpot(sName);
            Rectangle r2 = getSpotMaxRect(sLabel);
            Rectangle rM = getMaxRect(r0, r2);

            reDrawAll(rM);
        }

        public static string pasteSpotProperty(int nLaneNo, string sLabel)
        {

            sSpotInfo s = setPasteSpotProperty(((sSpotInfo)hSpots[sLabel]), copy_Spot_Info);

            hSpots.Remove(sLabel);
            hSpots.Add(sLabel, s);

            Graphics g = pPlate.CreateGraphics();
            drawASpot(sLabel, getPlateRect(), g,false);
            g.Dispose();

            refreshDVList(sLabel);

            setPlateEdited(true);

            return sLabel;
        }

        /// <summary>
        /// Merges two spots: shape, size, colours, fill, gradient, border, transparency and label
        /// font come from orgSpot, while label, lane, Rf, name and both show flags stay from hSpot.
        /// All twenty fields are set, so none falls back to a default.
        /// </summary>
        private static sSpotInfo setPasteSpotProperty(sSpotInfo hSpot, sSpotInfo orgSpot)
        {
            TLCPlate.sSpotInfo sSpot = new TLCPlate.sSpotInfo()
            {
                bFill = orgSpot.bFill,
                bGradient = orgSpot.bGradient,
                clrBorderColor = orgSpot.clrBorderColor,
                clrFillColor = orgSpot.clrFillColor,
                clrGradColor = orgSpot.clrGradColor,
                clrLabelColor = orgSpot.clrLabelColor,
                fLabelFont = orgSpot.fLabelFont,
                gradMode = orgSpot.gradMode,
                nBorderSize = orgSpot.nBorderSize,
                nBorderStyle = orgSpot.nBorderStyle,
                nWidth = orgSpot.nWidth,
                nHeight = orgSpot.nHeight,
                nTransparence = orgSpot.nTransparence,
                sType = orgSpot.sType,
                iLaneNo = hSpot.iLaneNo,
                sLabel = hSpot.sLabel,
                dRF = hSpot.dRF,
                sName = hSpot.sName,
                bRFShowing = hSpot.bRFShowing,
                bLabelShowing = hSpot.bLabelShowing
            };
            return sSpot;
        }

        /// <summary>
        /// Applies a template's appearance to the selected spot and records the before and after
        /// structs for SPOTUNDOFLAG undo.
        /// </summary>
        public static void useSpotTemptoSelectedSpot(sSpotInfo sTemp)
        {
            string sorgLabel = getSelectedSpot();
            if (sorgLabel == null)
            {
                return;
            }


            sUndoPropertySpotInfo.Clear();
            aUndoFlag = (int)UNDOFLAG.SPOTUNDOFLAG;
            sUndoPropertySpotInfo.Add(getSpotInfoByLabel(sorgLabel));

            Rectangle r0 = getSpotMaxRect(sorgLabel);

            sSpotInfo s = setPasteSpotProperty(((sSpotInfo)hSpots[sorgLabel]), sTemp);

            hSpots.Remove(sorgLabel);
            hSpots.Add(sorgLabel,s);
            sUndoPropertySpotInfo.Add(s);

            Graphics g = pPlate.CreateGraphics();
            drawASpot(sorgLabel, getPlateRect(), g, false);
            g.Dispose();

            refreshDVList(sorgLabel);

            setPlateEdited(true);
            selectASpot(sorgLabel);

            Rectangle r2 = getSpotMaxRect(sorgLabel);
            Rectangle rM = getMaxRect(r0, r2);

            reDrawAll(rM);
        }

        /// <summary>
        /// Rewrites every cell and the height of the spot's row; the row must already exist.
        /// </summary>
        private static void refreshDVList(string sLabel)
        {
            sSpotInfo s = (sSpotInfo)hSpots[sLabel];
            int iRow;

            iRow = getRowIndexByLabel(sLabel);

            //list
            dVList.Rows[iRow].Cells[0].Value = sLabel;
            dVList.Rows[iRow].Cells[2].Value = getSpotRFString(sLabel);
            dVList.Rows[iRow].Cells[3].Value = s.sName; // 名称
            dVList.Rows[iRow].Height = LIST_ROW_HEIGHT;

            //redraw spot（not display RF nor Label）
            Bitmap bitmap = getACellBitMap(sLabel);
            dVList.Rows[iRow].Cells[1].Value = bitmap;
        }

        //---Spot Template
        public static bool getSpotToTemplate(out sSpotInfo sSpotInfo)
        {
            // Hands out the selected spot for saving as a template, returning true only when its
            // type is pre-defined or system, it is not already in the template list and the list
            // is below dSpotTempNum; each refusal shows a message. The out value is set on every
            // path, to an empty struct when nothing is selected.
            TLCPlate.sSpotInfo tempSpot = new TLCPlate.sSpotInfo();
            string sLabel = getSelectedSpot();
            if (sLabel != null && sLabel != "")
            {
                tempSpot = (sSpotInfo)hSpots[sLabel];
                List<sSpotInfo> spotList = TLCUtility.getTemplateSpot();
                sSpotInfo = tempSpot;
                
                if (!TLCSpotBase.isLocSpotID(tempSpot.sType) && !TLCSpotBase.isSystemSpot(tempSpot.sType))
                {
                    MessageBox.Show("Only pre-defined Spot can be add to template!", TLCUtility.getAppName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (TLCUtility.chkSpotInTemplate(tempSpot, spotList))
                {
                    MessageBox.Show("The Spot already exists in Template!", TLCUtility.getAppName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (spotList.Count >= dSpotTempNum)
                {
                    MessageBox.Show("Has reached the maximum number [" + dSpotTempNum.ToString() + "] of template!", TLCUtility.getAppName(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                sSpotInfo = tempSpot;
                MessageBox.Show("Please select a Spot in the Lane!", TLCUtility.getAppName(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
               
        }
        #endregion

        #region draw function for storage use
        /// <summary>
        /// Icon for a stored spot: imgHeight is capped at the spot's height and reduced by 6 for
        /// the 3-pixel inset on each side used by drawASpot. A 10-high spot asked for 20 is drawn 4
        /// high; the width follows the aspect ratio as in the other getACellBitMap, with room for
        /// the measured label text.
        /// </summary>
        public static Bitmap getACellBitMap(sSpotInfo aS, int imgHeight)
        {
            SizeF sizeA = getStringSize(aS.sLabel, aS.fLabelFont);
            if (aS.nHeight < imgHeight)
            {
                imgHeight = aS.nHeight;
            }
            imgHeight = imgHeight - 6;
            int borderSize = aS.nBorderSize;

            double hwRate = (double)(aS.nWidth + borderSize) / (aS.nHeight + borderSize);
            int imgWidth = (int)Math.Round(imgHeight * hwRate, 0, MidpointRounding.AwayFromZero);

            Bitmap bitmap = new Bitmap(imgWidth + (int)sizeA.Width + 3 + 2 * borderSize, imgHeight + 2 * borderSize + 3);
            Graphics g = Graphics.FromImage(bitmap);

            Rectangle r = new Rectangle(0, 0, bitmap.Width, bitmap.Height);

            drawASpot(aS, r, g, 0, 0, imgWidth, imgHeight);
            
            g.Dispose();

            return bitmap;
        }

        /// <summary>
        /// Draws a stored spot's shape, without label, imgHeight high and as wide as its aspect
        /// ratio gives, at (iL, iT) in g.
        /// </summary>
        public static void setSpotToDownList(Graphics g, sSpotInfo aS,int imgHeight, int iL, int iT)
        {
            int borderSize = aS.nBorderSize;

            double hwRate = (double)(aS.nWidth + borderSize) / (aS.nHeight + borderSize);
            int imgWidth = (int)Math.Round(imgHeight * hwRate, 0, MidpointRounding.AwayFromZero);

            drawASpotNoLabel(g, aS.sType,
                    aS.bFill,
                    aS.clrFillColor,
                    aS.bGradient,
                    aS.gradMode,
                    aS.clrGradColor,
                    aS.nTransparence,
                    aS.nBorderStyle,
                    aS.nBorderSize,
                    aS.clrBorderColor,
                    iL,
                    iT,
                    imgWidth,
                    imgHeight);//2013-12-22 Spot Height at Plate that is used for copy
        }

        /// <summary>
        /// Draws a stored spot's shape inset by 3 pixels from (iL, iT); a width or height of 0 uses
        /// the spot's own size.
        /// </summary>
        private static void drawASpot(sSpotInfo aS, Rectangle rClip, Graphics g, int iL, int iT, int nWidth, int nHeight)
        {
            //draw a spot relative to its left/top
            int spotL = iL + 3;
            int spotT = iT + 3;

            int iNodeH = nHeight == 0 ? aS.nHeight : nHeight;
            int iNodeW = nWidth == 0 ? aS.nWidth : nWidth;

            //复位
            g.SetClip(rClip); 

            drawASpotNoLabel(g, aS.sType, aS.bFill,
                    aS.clrFillColor,
                    aS.bGradient,
                    aS.gradMode,
                    aS.clrGradColor,
                    aS.nTransparence,
                    aS.nBorderStyle,
                    aS.nBorderSize,
                    aS.clrBorderColor,
                    spotL,
                    spotT,
                    iNodeW,
                    iNodeH);
        }

        #endregion

        #region Spot rName Msg operator
        /// <summary>
        /// Stores a name whose length the name box must also cover.
        /// </summary>
        public static void setLastSpotName(string sName)
        {
            lastSpotName = sName;
        }

        /// <summary>
        /// Box for the spot's name, under the spot: 80 pixels wide, with one nRfHeight line per 7
        /// characters of the longer of the spot's name and lastSpotName, rounded up, so 10
        /// characters take 2 lines. The x offset centres 80 pixels on the padded spot box (a
        /// 30-wide box gives -25), then the box is kept inside the plate. An empty rectangle means
        /// nothing to draw.
        /// </summary>
        public static Rectangle getSpotNameMsgRect(string sLabel)
        {

            sSpotInfo s = (sSpotInfo)hSpots[sLabel];

            if (s.sName == null || s.sName == "")
            {
                if(lastSpotName == null || lastSpotName == "")
                {
                    return new Rectangle(0, 0, 0, 0);
                }
            }
            int iSpotL = getSpotLeft(s);
            int iSpotT = getSpotTop(s);
            int iSpotW = 80;
            
            //Get chars counts
            int ch = s.sName.Length;
            int ch1 = lastSpotName.Length;
            if(ch < ch1)
            {
                ch = ch1;
            }
            int count = 0;
            int more;
            count = ch / 7;
            more = ch % 7;
            if(more != 0)
            {
                count ++;
            }
            Rectangle r = getSpotRect(s.sLabel);
            iSpotL += (r.Width - iSpotW)/2;
            int iSpotH = count * pltInfo.nRfHeight;

            if (bDrawPlateOnly)
            {
                if (iSpotL + iSpotW > pltInfo.iCopyPlateW)
                {
                    iSpotL = pltInfo.iCopyPlateW - iSpotW;
                }
            }
            else
            {
                if (iSpotL + iSpotW > pPlate.Width)
                {
                    iSpotL = pPlate.Width - iSpotW;
                }
            }

            if (iSpotL < 0)
            {
                iSpotL = 0;
            }

            Rectangle aR = new Rectangle(iSpotL, iSpotT + s.nHeight, iSpotW, iSpotH);
            return aR;
        }

        /// <summary>
        /// Draws the name centred in its box with the Rf font and colour; skipped when the box is
        /// empty.
        /// </summary>
        public static void drawSpotName(string sLabel, Rectangle rClip, Graphics g)
        {
            if (!isLabelExists(sLabel))
            {
                return;
            }

            string sName = getSpotName(sLabel);
            Rectangle r = getSpotNameMsgRect(sLabel);
            if (r.Width != 0 && r.Height != 0)
            {
                 
                SolidBrush myBrush = new SolidBrush(pltInfo.clrRfFontColor);
                Font f = new Font(pltInfo.sRFFontName, pltInfo.nRfFontSize);
                StringFormat format = new StringFormat();
                format.Alignment = StringAlignment.Center;
                g.DrawString(sName, f, myBrush, r, format);
                format.Dispose();
                f.Dispose();
                myBrush.Dispose();
            }
        }

        /// <summary>
        /// Repaints the spot's full extent.
        /// </summary>
        public static void refreshSpot(string sLabel)
        {
            if (!isLabelExists(sLabel))
            {
                return;
            }
            Rectangle r = getSpotMaxRect(sLabel);
            reDrawAll(r);
        }

        /// <summary>
        /// Clears rClip to the background and draws only the selected spot's name in it; with no
        /// selection the name step does nothing.
        /// </summary>
        public static void drawSpotRectangle(Rectangle rClip)
        {
            if (pPlate == null)
            {
                return;
            }
            if (rClip.Width == 0 || rClip.Height == 0)
            {
                return;
            }

            Graphics g = pPlate.CreateGraphics();
            g.SetClip(rClip);
            g.Clear(pltInfo.clrBGColor);


            drawSpotName(Current_Selected_Spot, rClip, g);


            g.Dispose();

        }
        #endregion

        #region undo & redo
        public static bool isUndoIsUseful()
        {
            if (aUndoFlag > (int)UNDOFLAG.NOUNDO)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Clears the undo record without undoing anything.
        /// </summary>
        public static void setUndoFlag()
        {
            aUndoFlag = (int)UNDOFLAG.NOUNDO;
        }

        /// <summary>
        /// Re-inserts a saved spot under its old label, draws it, lists it and selects it.
        /// </summary>
        private static void undoDeletedSpot(sSpotInfo aSpot)
        {

            string sLabel = aSpot.sLabel;

            hSpots.Add(sLabel, aSpot);

            Graphics g = pPlate.CreateGraphics();
            drawASpot(sLabel, getPlateRect(), g, false);
            g.Dispose();

            addASpotToList(sLabel);

            setPlateEdited(true);
            
            selectASpot(sLabel);
        }

        //加删除的Lane放置回去
        private static void undoDeletedLane()
        {
            // Puts a deleted lane back at its old number, refused when no lane or label is free or
            // nothing was saved. Lane names come from the snapshot, spots at that number and above
            // move up one before the saved spots return, and the count rises afterwards; after
            // lane 2 of 4 was deleted, lanes 2 and 3 become 3 and 4 again.
            if(canNotAddMoreLane())
            {
                return;
            }

            if (hUndoSpotsInLane.Count < 1)
            {
                return;
            }

            //恢复Lanes
            if (hUndoLanes != null && hUndoLanes.Count > 0)
            {
                hLanes.Clear();
                for(int i = 1; i <= hUndoLanes.Count;i++)
                {
                    hLanes.Add(i, (sLaneInfo)hUndoLanes[i]);
                }

                hUndoLanes.Clear();
            }

            //计算Lane编号
            sSpotInfo sS = (sSpotInfo)hUndoSpotsInLane[0];
            int iLaneNo = sS.iLaneNo;
            Hashtable hNew = new Hashtable();
            int iIdx = 0;

            foreach (string sLabel in hSpots.Keys)
            {
                hNew.Add(iIdx, sLabel);
                iIdx++;
            }

            //打乱排列
            iIdx = 0;
            while (iIdx < hNew.Count)
            {
                string s = (string)hNew[iIdx];
                sS = (sSpotInfo)hSpots[s];
                if (sS.iLaneNo >= iLaneNo)
                {
                    sS.iLaneNo++;
                    hSpots[s] = sS;
                }
                iIdx++;
            }

            string sSelection = "";
            foreach (sSpotInfo s in hUndoSpotsInLane)
            {
                undoDeletedSpot(s);
                sSelection = s.sLabel;
            }

            pltInfo.iLanes++;//before add receive message;
            
            reDrawAll();
            selectASpot(sSelection);

            if (hLanes.Count > 0)
            {
                undoSetLanesName();
            }
            setPlateEdited(true);
        }

        //从两组Spot的信息中，获取原始关键信息，然后删除 reference:delALane
        private static void undoSpotProperty()
        {
            // Restores the pre-template spot from entry 0, repainting both extents and refreshing
            // its grid row; with fewer than two entries nothing happens.
            if (sUndoPropertySpotInfo.Count >= 2)
            {
                sSpotInfo sOriginal = (sSpotInfo)sUndoPropertySpotInfo[0];
                sSpotInfo sAlter = (sSpotInfo)sUndoPropertySpotInfo[1];

                Rectangle r0 = getSpotMaxRect(sAlter.sLabel);

                setSpotInfo(sAlter.sLabel, sOriginal);

                Rectangle r2 = getSpotMaxRect(sOriginal.sLabel);

                Rectangle rM = getMaxRect(r0, r2);

                reDrawAll(rM);

                setSpotInfoToList(sOriginal.sLabel);
                setPlateEdited(true);
            }
        }

        /// <summary>
        /// Reverses the one recorded edit and then always clears the record, so a second undo does
        /// nothing. Undoing SPOTADD or LANEADD also steps nCurSeedIndex back one, so the removed
        /// label is handed out next; LANEPLATEUNDO reapplies the saved settings through
        /// setPlateInfo, which, with the flag still set, saves the current ones in their place.
        /// </summary>
        public static void setOperationUndo()
        {
            switch (aUndoFlag)
            {
                case (int)UNDOFLAG.SPOTADD:
                    //+++++20131231
                    if (sUndoSpotLable != null && sUndoSpotLable != "")
                    {
                        delASpot(sUndoSpotLable);
                        pltInfo.nCurSeedIndex--;
                    }
                    break;
                case (int)UNDOFLAG.SPOTDEL:
                    undoDeletedSpot(sUndoSpotInfo);
                    break;
                case (int)UNDOFLAG.SPOTUNDOFLAG:
                    undoSpotProperty();
                    break;
                case (int)UNDOFLAG.LANEADD:
                    if (aUndoLaneNum > 0)
                    {
                        Current_Selected_Spot = null;
                        delALane(aUndoLaneNum);
                        //+++++20131231
                        pltInfo.nCurSeedIndex--;
                        setPlateEdited(true);
                    }
                    break;
                case (int)UNDOFLAG.LANEDEL:
                    undoDeletedLane();                
                    break;
                case (int)UNDOFLAG.LANEPLATEUNDO:
                    //Undo to last setting
                    setPlateInfo(sPlatInfoUndo);
                    reDrawAll();
                    setPlateEdited(true);
                    break;
                default:
                    break;
            }
            //Set the flag to False
            aUndoFlag = (int)UNDOFLAG.NOUNDO;
        }
        #endregion

        #region showlable function

        public static bool isSpotShowingLabel(string sLabel)
        {
            if (sLabel == null)
            {
                return false;
            }
            if (!isLabelExists(sLabel))
            {
                return false;
            }
            return ((sSpotInfo)hSpots[sLabel]).bLabelShowing;
        }

        private static bool isLabelShowing(string sLabel)
        {
            return ((sSpotInfo)hSpots[sLabel]).bLabelShowing;
        }

        //2013-12-03
        private static void setLabelShowing(string sLabel, bool bRFShow)
        {
            sSpotInfo s = (sSpotInfo)hSpots[sLabel];
            s.bLabelShowing = bRFShow;
            hSpots[sLabel] = s;
        }

        //显示当前选中的图点的Label
        public static void showHideSelectedSpotLabel()
        {
            // Toggles the selected spot's label, repaints its extent and refreshes its grid icon.
            string sLabel = getSelectedSpot();
            
            if (sLabel == null)
            {
                return;
            }
            bool bShow = isLabelShowing(sLabel);
            
            setLabelShowing(sLabel, !bShow);
            
            Rectangle r = getSpotMaxRect(sLabel);




            reDrawAll(r);

            //list
            setNewImgInList(sLabel);

            //+++++20131030
            setPlateEdited(true);
        }
        #endregion

        #region data list

        /// <summary>
        /// Rebuilds the lane names as one empty entry per lane 1..iLanes.
        /// </summary>
        public static void initLanes()
        {
            initLaneAndList();//初始化
            for (int i = 0; i < pltInfo.iLanes; i++)
            {
                addLaneName(i + 1);
            }
        }

        public static void initLaneAndList()
        {
            //LANE
            hLanes = new Hashtable();
            hLanes.Clear();

            removeLaneList();
        }

        private static void removeLaneList()
        {
            for (int iRow = dVLaneList.Rows.Count - 1; iRow >= 0; iRow--)
            {
                dVLaneList.Rows.RemoveAt(iRow);
            }
        }

        /// <summary>
        /// Rebuilds the lane grid from hLanes in key order 1..Count.
        /// </summary>
        private static void undoSetLanesName()
        {
            //lane
            removeLaneList();
            for (int i = 1; i <= hLanes.Count; i++)
            {
                addLaneToList(((sLaneInfo)hLanes[i]).iLaneNo);
            }
            setPlateEdited(true);
        }

        /// <summary>
        /// Adds an empty-named lane entry and its grid row; a number already in hLanes makes
        /// Hashtable.Add throw.
        /// </summary>
        private static void addLaneName(int nLaneNo)
        {
            sLaneInfo sLane = new sLaneInfo();
            sLane.iLaneNo = nLaneNo;
            sLane.sName = "";
            hLanes.Add(nLaneNo, sLane);

            addLaneToList(nLaneNo);

            setPlateEdited(true);
        }

        /// <summary>
        /// The row shows the lane number in column 0 and the name in column 1.
        /// </summary>
        private static void addLaneToList(int nLaneNo)
        {
            DataGridViewRow dR = new DataGridViewRow();
            sLaneInfo s = (sLaneInfo)hLanes[nLaneNo];
            dR.CreateCells(dVLaneList);
            dR.Height = LIST_ROW_HEIGHT;
            dR.Cells[0].Value = nLaneNo;
            dR.Cells[1].Value = s.sName;// 名称

            dVLaneList.Rows.Add(dR);
        }

        //---Spot Template load lane info
        public static bool appendLaneName(TLCPlate.sLaneInfo sLane)
        {
            // Loads a named lane: table entry, combo item for its name, then grid row; returns
            // true when it gets that far, and a duplicate number throws from Hashtable.Add.
            hLanes.Add(sLane.iLaneNo, sLane);

            setLaneNameToDVList(sLane);

            addLaneToList(sLane.iLaneNo);
            return true;
        }

        /// <summary>
        /// Adds a non-empty lane name to the lane grid's combo column once.
        /// </summary>
        private static void setLaneNameToDVList(sLaneInfo aLane)
        {
            if (aLane.sName != null && aLane.sName != "")
            {
                DataGridViewComboBoxColumn dVCBLaneName = (DataGridViewComboBoxColumn)dVLaneList.Columns[1];
                if (!dVCBLaneName.Items.Contains(aLane.sName))
                {
                    dVCBLaneName.Items.Add(aLane.sName);
                }
            }
        }


        /// <summary>
        /// Removes a lane's name and renumbers later ones in both hLanes and the grid, relying on
        /// row iR showing lane iR + 1. For lane 2 of 4, key 2 is removed, lane 3's entry moves to
        /// key 2 and key 3 goes, lane 4's moves to key 3 and key 4 goes; then lane 2's row is
        /// removed and rows for lanes 3 and 4 are renumbered 2 and 3.
        /// </summary>
        private static void delLaneNameFromTable(int nLaneNo)
        {
            //先修改LaneName对应数据
            for (int iR = 0; iR < dVLaneList.Rows.Count; iR++)
            {
                sLaneInfo s = (sLaneInfo)hLanes[iR + 1];
                
                //删除位置大于delete位置时数据左移1位
                if (int.Parse(dVLaneList.Rows[iR].Cells[0].Value.ToString()) > nLaneNo)
                {
                    s.iLaneNo--;
                    // Each entry is read from key iR + 1 before being written one key lower, so
                    // walking upward never reads a slot already overwritten.
                    hLanes[iR] = s;
                    hLanes.Remove(iR + 1);
                }
                else if (int.Parse(dVLaneList.Rows[iR].Cells[0].Value.ToString()) == nLaneNo)//delete相同的Lane
                {
                    hLanes.Remove(nLaneNo);
                }
            }

            //删除显示的LaneName数据和次序
            for (int iR = 0; iR < dVLaneList.Rows.Count; iR++)
            {
                if (int.Parse(dVLaneList.Rows[iR].Cells[0].Value.ToString()) == nLaneNo)
                {
                    dVLaneList.Rows.RemoveAt(iR);
                    break;
                }               
            }

            //修改显示的显示数据
            for (int iR = 0; iR < dVLaneList.Rows.Count; iR++)
            {
                if (int.Parse(dVLaneList.Rows[iR].Cells[0].Value.ToString()) > nLaneNo)
                {
                    dVLaneList.Rows[iR].Cells[0].Value = int.Parse(dVLaneList.Rows[iR].Cells[0].Value.ToString()) - 1;
                }            
            }
        }

        /// <summary>
        /// Draws the lane grid as a table below the spot list, all columns included, with null
        /// cells as blank text.
        /// </summary>
        private static void drawLaneListBitmap(Graphics g, int iStartLeft, int iStartTop)
        {
            Rectangle r = new Rectangle(0, 0, 10000, 10000);
            SolidBrush Brush = new SolidBrush(System.Drawing.Color.Black);
            Font f = System.Windows.Forms.Control.DefaultFont;
            StringFormat format = new StringFormat();

            Pen lineP = new Pen(System.Drawing.Color.Black, 1.0f);
            int l = iStartLeft;
            int t = iStartTop;

            for (int j = 0; j < dVLaneList.Columns.Count; j++)
            {
                string sH = dVLaneList.Columns[j].HeaderText;
                g.DrawString(sH, f, Brush, l, t, format);
                l += dVLaneList.Columns[j].Width;
            }
            //+++++20131106 特殊处理Lanename的显示
            SizeF s = getStringSize("A", f);
            int iLaneNameSetH = (dVLaneList.ColumnHeadersHeight - (int)s.Height) / 2;
            t += dVLaneList.ColumnHeadersHeight;

            for (int i = 0; i < dVLaneList.Rows.Count; i++)
            {
                l = iStartLeft;

                for (int j = 0; j < dVLaneList.Columns.Count; j++)
                {
                    string sV = dVLaneList[j, i].Value != null ? dVLaneList[j, i].Value.ToString() : "";
                    g.DrawString(sV, f, Brush, l, t, format);
                    l += dVLaneList.Columns[j].Width;
                }
                t += dVLaneList.Rows[i].Height;
                g.DrawLine(lineP, iStartLeft, t - iLaneNameSetH, l, t - iLaneNameSetH);
            }

            g.DrawLine(lineP, iStartLeft, iStartTop + dVLaneList.ColumnHeadersHeight, l, iStartTop + dVLaneList.ColumnHeadersHeight);
            g.DrawLine(lineP, iStartLeft, iStartTop, l, iStartTop);
            l = iStartLeft;
            g.DrawLine(lineP, l, iStartTop, l, t - iLaneNameSetH);

            for (int j = 0; j < dVLaneList.Columns.Count; j++)
            {
                l += dVLaneList.Columns[j].Width;
                g.DrawLine(lineP, l, iStartTop, l, t - iLaneNameSetH);
            }
            Brush.Dispose();
            lineP.Dispose();  
            format.Dispose();
        }

        #endregion

        #region lane data list and drawing

        public static Hashtable getLaneInfo()
        {
            return hLanes;
        }

        /// <summary>
        /// Sets a lane's name, writing the struct back into the table.
        /// </summary>
        public static void setLaneNameToList(int key, string sName)
        {
            sLaneInfo s = (sLaneInfo)hLanes[key];
            s.sName = sName;
            hLanes[key] = s;
        }

        public static string getLaneName(int key)
        {
            return ((sLaneInfo)hLanes[key]).sName;
        }

        /// <summary>
        /// Box for a lane name just below the top of the start line: one nRfHeight line per 5
        /// characters, rounded up (7 characters give 2 lines), so an empty name gives height 0 and
        /// is skipped. It starts left of the lane centre by half the lane width, at most 20 pixels,
        /// and its width is cut to end inside border and margin; with 100-pixel lanes, lane 1
        /// starts at 60 - 20 = 40.
        /// </summary>
        private static Rectangle getLaneNameMsgRect(int key, string str)
        {
            int iLaneW = (pPlate.Width - 2 * pltInfo.iBorderLineWidth - 2 * pltInfo.nPlateMargin) / pltInfo.iLanes;

            if (bDrawPlateOnly)
            {
                iLaneW = (pltInfo.iCopyPlateW - 2 * pltInfo.iBorderLineWidth - 2 * pltInfo.nPlateMargin) / pltInfo.iLanes;
            }
            int iLaneX = getLaneX(key);
            int iStartT = getStartTop();
            int iStrTemps = str.Length;
            int iCount = 0;
            int iMore = 0;
            int iM;

            if (iStrTemps > 0)
            {
                iM = 5;
                iCount = iStrTemps / iM;
                iMore = iStrTemps % iM;
                if (iMore != 0)
                {
                    iCount++;
                }
            }

            int iLaneNameH = iCount * pltInfo.nRfHeight;

            if (iLaneX < 0)
            {
                iLaneX = 0;
            }
            if (iLaneX > 0)
            {
                int iLaneOffset = iLaneW / 2;
                if (iLaneOffset > 20)
                {
                    iLaneOffset = 20;
                }
                iLaneX = iLaneX - iLaneOffset;
            }
            if (iLaneX + iLaneW >= pPlate.Width - pltInfo.iBorderLineWidth - pltInfo.nPlateMargin)
            {
                iLaneW = pPlate.Width - iLaneX - pltInfo.iBorderLineWidth - pltInfo.nPlateMargin - 1;
            }
            if (bDrawPlateOnly && iLaneX + iLaneW >= pltInfo.iCopyPlateW - pltInfo.iBorderLineWidth - pltInfo.nPlateMargin)
            {
                iLaneW = pltInfo.iCopyPlateW - iLaneX - pltInfo.iBorderLineWidth - pltInfo.nPlateMargin - 1;
            }

            Rectangle r = new Rectangle(iLaneX, iStartT + LANENAME_BOTTOMDISTANCE, iLaneW, iLaneNameH);
            return r;
        }

        public static void reDrawLanesName(int key, string str)
        {
            Graphics g = pPlate.CreateGraphics();
            reDrawLanesName(key, str, g);
            g.Dispose();
        }

        /// <summary>
        /// Draws every lane name with a new panel Graphics, skipping lanes missing from hLanes;
        /// nothing is drawn when lane lines are off.
        /// </summary>
        private static void reDrawAllLanesName()
        {
            if (pltInfo.iLaneLineStyle == TLCUtility.LINE_NONE)
            {
                return;
            }
            Graphics g = pPlate.CreateGraphics();

            for (int i = 0; i < pltInfo.iLanes; i++)
            {
                if (hLanes.Contains(i + 1))
                {
                    sLaneInfo s = (sLaneInfo)hLanes[i + 1];
                    reDrawLanesName(i + 1, s.sName, g);
                }
            }
            g.Dispose();
        }

        /// <summary>
        /// Same into a given Graphics, reading every lane 1..iLanes from hLanes.
        /// </summary>
        private static void reDrawAllLanesName(Graphics g)
        {
            if (pltInfo.iLaneLineStyle == TLCUtility.LINE_NONE)
            {
                return;
            }

            for (int i = 0; i < pltInfo.iLanes; i++)
            {
                sLaneInfo s = (sLaneInfo)hLanes[i + 1];
                reDrawLanesName(i + 1, s.sName, g);
            }
        }

        /// <summary>
        /// Clears the name box, draws the stored name in it, then redraws that lane's spots clipped
        /// to the box, since the clear wipes any part of a spot that reaches below the start line.
        /// The box is sized from str, while the text drawn is the name held in hLanes.
        /// </summary>
        private static void reDrawLanesName(int key, string str, Graphics g)
        {
            if (pltInfo.iLaneLineStyle == TLCUtility.LINE_NONE)
            {
                return;
            }
            sLaneInfo s = (sLaneInfo)hLanes[key];
            Rectangle r = getLaneNameMsgRect(key, str);
            if (r.Width != 0 && r.Height != 0)
            {
                g.SetClip(r);
                g.Clear(pltInfo.clrBGColor);
                SolidBrush myBrush = new SolidBrush(pltInfo.clrRfFontColor);
                Font f = new Font(pltInfo.sRFFontName, pltInfo.nRfFontSize);
                StringFormat format = new StringFormat();
                g.DrawString(s.sName, f, myBrush, r, format);
                f.Dispose();
                myBrush.Dispose();

                foreach (sSpotInfo sTemp in hSpots.Values)
                {
                    if (sTemp.iLaneNo == key)
                    {
                        drawASpot(sTemp.sLabel, r, g, false);
                    }
                }
            }
        }

        #endregion
    }
}
