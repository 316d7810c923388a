/*
 * Loads spot shape definitions from XML files in a SpotInfo folder under the application start
 * path into one shared static hashtable keyed by internal ID, writes user shapes back to that
 * folder, answers lookups by ID and draws a shape scaled into a rectangle. init must run before
 * the other methods, because it creates the table that they all read and that reLoadSpotDef and
 * setHSpotDef fill. Internal IDs usually carry a type prefix joined by "_", such as "2-LOC_Star",
 * and getDisplayID strips that prefix. To draw, draw resolves a key through convertIDFromType, and
 * drawWithPoints scales the stored points with scalePoints before filling and outlining a closed
 * curve.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;

namespace TLCEditor
{
    public static class TLCSpotBase
    {
        /// <summary>
        /// Folder name under Application.StartupPath, used by reLoadSpotDef, init and
        /// getLocXMLFNameByID.
        /// </summary>
        private const String S_SPOTINFO_DIR = "SpotInfo";

        //V3.0 new add; to spot mark that it's defined by system or not
        //prefix of default,remained 
        private const String S_ISDEFINED_DEFAULT_HEADER = "T";
        //prefix of default,can be changed by user
        private const String S_ISDEFINED_BYUSER_HEADER = "U";
        //end of the new code

        //V3.0 new add;
        public const String S_SPOTTYPE_SYS = "1-SYS";
        /// <summary>
        /// Type prefix for spots read with system="no" and for IDs built by isSameShape and
        /// isSameLocIDExisted.
        /// </summary>
        public const String S_SPOTTYPE_LOC = "2-LOC";
        public const String S_SPOTTYPE_DAT = "3-DAT";
        /// <summary>
        /// Joins the type prefix to the ID; getDisplayID splits on its first occurrence.
        /// </summary>
        public const String S_SPOTTYPE_ID_SEP = "_";
        //end of the new code

        private static Hashtable hSpotDef;

        public static void deleteADefSpot(String sID)
        {
            if (hSpotDef != null && hSpotDef.ContainsKey(sID))
            {
                hSpotDef.Remove(sID);
            }
        }

        /// <summary>
        /// One shape as read from XML; arrPTs holds points in percent of the target rectangle, as
        /// scalePoints shows.
        /// </summary>
        public struct struSpotDef
        {
            public String sID;
            public String sName;
            public String sFileName;
            public String sType;
            public float dTension;
            public Point[] arrPTs;
        }

        /// <summary>
        /// A name with no backslash is treated as a bare file name inside the SpotInfo folder. The
        /// id, name and tension attributes are required, because their Value is read without a null
        /// check. A type prefix is added to the ID only when a system attribute exists: id="Star"
        /// system="no" gives key "2-LOC_Star", but with no system attribute the type is SYS and the
        /// key stays "Star". An existing key is overwritten, so reloading a file replaces its
        /// entry.
        /// </summary>
        public static void reLoadSpotDef(String sFileName)
        {
            String sFN = sFileName;
            if (sFN.IndexOf("\\") < 0)
            {
                sFN = Application.StartupPath + "\\" + S_SPOTINFO_DIR + "\\" + sFN;
            }
            struSpotDef aSpot = new struSpotDef();
            XmlDocument doc = new XmlDocument();
            doc.Load(sFN);
            XmlNode eSpot = doc.SelectSingleNode("Spot");
            XmlAttribute aAtr;
            aAtr = eSpot.Attributes["id"];
            aSpot.sID = aAtr.Value;

            aSpot.sFileName = sFN;

            aAtr = eSpot.Attributes["name"];
            aSpot.sName = aAtr.Value;

            aAtr = eSpot.Attributes["system"];
            aSpot.sType = S_SPOTTYPE_SYS;
            if (aAtr != null)
            {
                aSpot.sType = aAtr.Value.ToLower() == "yes" ? S_SPOTTYPE_SYS : S_SPOTTYPE_LOC;
                aSpot.sID = aSpot.sType + S_SPOTTYPE_ID_SEP + aSpot.sID;
            }

            aAtr = eSpot.Attributes["tension"];
            // float.Parse uses the current culture, so the decimal separator in the file must
            // match it.
            aSpot.dTension = float.Parse(aAtr.Value);
            XmlNodeList xmlPTs = eSpot.SelectNodes("point");
            Point[] Pts = new Point[xmlPTs.Count];
            int i = 0;
            foreach (XmlNode node in xmlPTs)
            {
                Point aPT = new Point();
                aAtr = node.Attributes["x"];
                aPT.X = int.Parse(aAtr.Value);
                aAtr = node.Attributes["y"];
                aPT.Y = int.Parse(aAtr.Value);
                Pts[i++] = aPT;
            }
            aSpot.arrPTs = Pts;
            if (hSpotDef != null && hSpotDef.ContainsKey(aSpot.sID))
            {
                hSpotDef[aSpot.sID] = aSpot;
            }
            else
            {
                hSpotDef.Add(aSpot.sID, aSpot);
            }
        }

        /// <summary>
        /// Recreates the table, which discards all earlier entries. Every file in the folder is
        /// passed to reLoadSpotDef, whatever its extension. Returns false if the folder is missing
        /// or nothing was loaded.
        /// </summary>
        public static bool init()
        {
            hSpotDef = new Hashtable();
            String sPath = Application.StartupPath + "\\" + S_SPOTINFO_DIR;
            if (!Directory.Exists(sPath))
                return false;

            String[] files = Directory.GetFiles(sPath);
            foreach (String sFN in files)
            {
                reLoadSpotDef(sFN);
            }

            return hSpotDef.Count != 0;
        }

        //V3.0 modify
        public static bool makeXMLAndSave(String sID, Point[] arrPts)
        {
            string sXML = "";
            sXML += "<?xml version=\"1.0\" encoding=\"utf-8\" ?>" + Environment.NewLine;
            // SecurityElement.Escape turns quotes, ampersands and angle brackets into entities, so
            // any ID text stays inside the attribute.
            sXML += "<Spot id=\"" + System.Security.SecurityElement.Escape(sID) + "\" name=\"" + System.Security.SecurityElement.Escape(sID) + "\" system=\"no\" tension=\"0\">";
            foreach (Point aPT in arrPts)
            {
                sXML += Environment.NewLine + "    <point x=\"" + aPT.X.ToString() + "\" y=\"" + aPT.Y.ToString() + "\"/>";
            }
            sXML += Environment.NewLine + "</Spot>";

            XmlDocument doc = new XmlDocument();
            // Parsing before saving means malformed text throws here instead of being written to
            // disk.
            doc.LoadXml(sXML);
            doc.Save(getLocXMLFNameByID(sID));

            return true;
        }

        /// <summary>
        /// Removes each type prefix wherever it occurs, not only at the start. For example,
        /// "2-LOC_Star" maps to ...\SpotInfo\local_Star.xml.
        /// </summary>
        public static String getLocXMLFNameByID(String sID)
        {
            String sID2 = sID.Replace(S_SPOTTYPE_LOC + S_SPOTTYPE_ID_SEP, "");
            sID2 = sID2.Replace(S_SPOTTYPE_DAT + S_SPOTTYPE_ID_SEP, "");
            sID2 = sID2.Replace(S_SPOTTYPE_SYS + S_SPOTTYPE_ID_SEP, "");
            return Application.StartupPath + "\\" + S_SPOTINFO_DIR + "\\local_" + sID2 + ".xml";
        }

        public static void setHSpotDef(struSpotDef aSpot)
        {
            if (hSpotDef.ContainsKey(aSpot.sID))
            {
                hSpotDef[aSpot.sID] = aSpot;
            }
            else
            {
                hSpotDef.Add(aSpot.sID, aSpot);
            }
        }

        public static string[] getSpotSysLocInterIDList()
        {
            String[] aSysLocIDType = { S_SPOTTYPE_SYS, S_SPOTTYPE_LOC };
            return getSpotInterIDList(aSysLocIDType);
        }

        /// <summary>
        /// A key is kept when it starts with any listed prefix, and the break stops one key from
        /// being added twice. A null list returns every key. The result is sorted, so "1-SYS" keys
        /// come before "2-LOC" ones.
        /// </summary>
        public static string[] getSpotInterIDList(String[] arrTypeList)
        {
            List<string> sList = new List<string>();
            foreach (String aKey in hSpotDef.Keys)
            {
                if (arrTypeList != null)
                {
                    for (int i = 0; i < arrTypeList.Length; i++)
                    {
                        if (aKey.IndexOf(arrTypeList[i]) == 0)
                        {
                            sList.Add(aKey);
                            break;
                        }
                    }
                }
                else
                {
                    sList.Add(aKey);
                }
            }
            String[] arrIDs = sList.ToArray();
            Array.Sort<String>(arrIDs);
            return arrIDs;
        }

        /// <summary>
        /// Returns empty for unknown IDs. Text after the first separator is returned, so
        /// "2-LOC_My_Star" gives "My_Star". An ID with no separator, or with one at position 0, is
        /// returned unchanged.
        /// </summary>
        public static String getDisplayID(String sID)
        {
            if (!hSpotDef.Contains(sID))
                return String.Empty;
            int nIndex = sID.IndexOf(S_SPOTTYPE_ID_SEP);
            if (nIndex <= 0)
                return sID;
            else
                return sID.Substring(nIndex + 1);
        }

        /// <summary>
        /// Checks the stored sType and not the prefix, so an unprefixed entry loaded without a
        /// system attribute also counts as a system spot.
        /// </summary>
        public static bool isSystemSpot(String sID)
        {
            if (!hSpotDef.Contains(sID))
                return false;
            return ((struSpotDef)hSpotDef[sID]).sType == S_SPOTTYPE_SYS;
        }

        /// <summary>
        /// Checks only the string prefix and does not look in the table.
        /// </summary>
        public static bool isLocSpotID(String sID)
        {
            return sID.IndexOf(S_SPOTTYPE_LOC, 0) == 0;
        }

        public static bool isDataSpotID(String sID)
        {
            return sID.IndexOf(S_SPOTTYPE_DAT, 0) == 0;
        }

        /// <summary>
        /// Compares against the LOC entry for a display ID, point by point and in order, so the
        /// same points listed in a different order give false.
        /// </summary>
        public static bool isSameShape(String sDispID, XmlNode aNode)
        {
            String sLocKey = S_SPOTTYPE_LOC + S_SPOTTYPE_ID_SEP + sDispID;
            if (!hSpotDef.Contains(sLocKey))
                return false;
            struSpotDef item = (struSpotDef)hSpotDef[sLocKey];
            Point[] pts = TLCUtility.getPointFromXMLChild(aNode);
            if (item.arrPTs.Length != pts.Length)
                return false;
            for (int i = 0; i < pts.Length; i++)
            {
                if (pts[i].X != item.arrPTs[i].X || pts[i].Y != item.arrPTs[i].Y)
                    return false;
            }
            return true;
        }

        public static bool isLocIDExisted(String sInterID)
        {
            return hSpotDef.Contains(sInterID);
        }

        public static bool isSameLocIDExisted(String sDispID)
        {
            String sLocKey = S_SPOTTYPE_LOC + S_SPOTTYPE_ID_SEP + sDispID;
            return hSpotDef.Contains(sLocKey);
        }

        public static String getSpotFNByInterID(String sID)
        {
            if (!hSpotDef.Contains(sID))
                return String.Empty;
            return ((struSpotDef)hSpotDef[sID]).sFileName;
        }

        /// <summary>
        /// Codes "1" to "4" become keys such as "1-SYS_T-03" for "3". Any other value is returned
        /// as given.
        /// </summary>
        public static String changeTypeV20ToV30(String sType)
        {
            String sID = sType;
            switch (sType)
            {
                case "1":
                case "2":
                case "3":
                case "4":
                    sID = S_SPOTTYPE_SYS + S_SPOTTYPE_ID_SEP + S_ISDEFINED_DEFAULT_HEADER + "-0" + sType;
                    break;
                default:
                    break;
            }
            return sID;
        }

        /// <summary>
        /// For an unknown ID the hashtable returns null, and unboxing it to the struct throws.
        /// </summary>
        public static struSpotDef getDefSpotInfo(String sID)
        {
            return (struSpotDef)hSpotDef[sID];
        }

        /// <summary>
        /// Maps the same way as changeTypeV20ToV30. draw uses it, so callers may pass either a
        /// short code or a full key.
        /// </summary>
        public static String convertIDFromType(String sType)
        {
            String sID = "";
            switch (sType)
            {
                case "1":
                case "2":
                case "3":
                case "4":
                    sID = S_SPOTTYPE_SYS + S_SPOTTYPE_ID_SEP + S_ISDEFINED_DEFAULT_HEADER + "-0" + sType;
                    break;
                default:
                    sID = sType.ToString();
                    break;
            }
            return sID;
        }

        /// <summary>
        /// Fill, gradient, transparency and border settings for drawWithPoints. gradMode and
        /// nTransparence are converted by TLCUtility and TLCPlate before use.
        /// </summary>
        public struct drawInfo
        {
            public bool bFill;
            public Color clrFillColor;
            public bool bGradient;
            public int gradMode;
            public Color clrGradColor;
            public int nTransparence;
            public bool bBorder;
            public float fBorderSize;
            public Color clrBorderColor;
            public DashStyle dsDashStyle;
        }

        /// <summary>
        /// Draws nothing when the resolved key is not in the table.
        /// </summary>
        public static void draw(Rectangle rcBorder, String sID, Graphics g, drawInfo dInfo)
        {
            String sKey = convertIDFromType(sID);
            if (!hSpotDef.Contains(sKey))
                return;
            struSpotDef aSpot = (struSpotDef)hSpotDef[sKey];

            drawWithPoints(rcBorder, aSpot.arrPTs, g, dInfo, aSpot.dTension);
        }

        /// <summary>
        /// Draws nothing for a null or empty point list. Fill is drawn before the border, so the
        /// outline stays on top.
        /// </summary>
        public static void drawWithPoints(Rectangle rcBorder, Point[] arrPts, Graphics g, drawInfo dInfo, float dTension)
        {
            if (arrPts == null || arrPts.Length == 0)
                return;
            GraphicsPath myPath = new GraphicsPath();
            Rectangle rc = rcBorder;
            // Shrinking by one pixel makes a point at 100 percent land on the last pixel inside
            // rcBorder. With width 100, X=100 maps to Left+99 instead of Left+100.
            rc.Width -= 1;
            rc.Height -= 1;
            Point[] Pts1 = scalePoints(rc, arrPts);
            // A tension of 0, as makeXMLAndSave writes, gives straight segments between points.
            myPath.AddClosedCurve(Pts1, dTension);

            if (dInfo.bFill)
            {
                int nAlpha = TLCPlate.getTransparence(dInfo.nTransparence);
                LinearGradientMode newGradMode = TLCUtility.getGradMode(dInfo.gradMode);
                // The brush spans the unshrunk rcBorder. When bGradient is false, both colors are
                // the fill color, which gives a solid fill.
                LinearGradientBrush lnBrushUp = new LinearGradientBrush(rcBorder,
                                                            Color.FromArgb(nAlpha, dInfo.clrFillColor),
                                                            Color.FromArgb(nAlpha, dInfo.bGradient ? dInfo.clrGradColor : dInfo.clrFillColor),
                                                            newGradMode);
                g.FillPath(lnBrushUp, myPath);
                lnBrushUp.Dispose();
            }

            if (dInfo.bBorder)
            {
                Pen myPen = new Pen(dInfo.clrBorderColor, dInfo.fBorderSize);
                myPen.DashStyle = dInfo.dsDashStyle;
                g.DrawPath(myPen, myPath);
                myPen.Dispose();
            }
            myPath.Dispose();
        }

        /// <summary>
        /// Treats each coordinate as a percentage and truncates toward zero. With Left 10, Width
        /// 200 and X 50, dX is 2.0 and the result is 10 + 100 = 110.
        /// </summary>
        public static Point[] scalePoints(Rectangle rcBorder, Point[] ptLists)
        {
            double dX = (rcBorder.Width) / 100.0;
            double dY = (rcBorder.Height) / 100.0;
            Point[] aPts = new Point[ptLists.Length];
            for (int i = 0; i < ptLists.Length; i++)
            {
                aPts[i].X = rcBorder.Left + (int)(ptLists[i].X * dX);
                aPts[i].Y = rcBorder.Top + (int)(ptLists[i].Y * dY);
            }
            return aPts;
        }
    }
}
