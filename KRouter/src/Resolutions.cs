/*
 * Describes a display mode by size, scan type and refresh value, and supplies a fixed catalogue of
 * them. getResolutionList builds a new 29-entry array on each call. Entry 0 stands for native
 * resolution rather than a real mode. toString turns an entry into its display label.
 */
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using KMain;

using KRouter.Controls;
using KRouter.UnitsDatabase;

namespace KRouter
{
	#region Resolution Class
	public class Resolutions
	{
           public static Resolutions[] getResolutionList()
            {
                // Entries 1 to 15 are progressive with refresh 60. Entries 16 to 28 use refresh
                // values from 24 to 60 and include interlaced variants of several sizes.
                Resolutions[] resol = new Resolutions[29];

                resol[0] = new Resolutions(1, 1, false, 1);
                resol[1] = new Resolutions(640, 480, false, 60);
                resol[2] = new Resolutions(720, 480, false, 60);
                resol[3] = new Resolutions(800, 600, false, 60);
                resol[4] = new Resolutions(1024, 768, false, 60);
                resol[5] = new Resolutions(1280, 768, false, 60);
                resol[6] = new Resolutions(1280, 800, false, 60);
                resol[7] = new Resolutions(1280, 1024, false, 60);
                resol[8] = new Resolutions(1360, 768, false, 60);
                resol[9] = new Resolutions(1366, 768, false, 60);
                resol[10] = new Resolutions(1400, 1050, false, 60);
                resol[11] = new Resolutions(1440, 900, false, 60);
                resol[12] = new Resolutions(1600, 900, false, 60);
                resol[13] = new Resolutions(1600, 1200, false, 60);
                resol[14] = new Resolutions(1680, 1050, false, 60);
                resol[15] = new Resolutions(1920, 1200, false, 60);
                resol[16] = new Resolutions(1440, 480, false, 60);
                resol[17] = new Resolutions(1440, 480, true, 60);
                resol[18] = new Resolutions(1440, 576, false, 50);
                resol[19] = new Resolutions(1440, 576, true, 50);
                resol[20] = new Resolutions(1280, 720, false, 50);
                resol[21] = new Resolutions(1280, 720, false, 60);
                resol[22] = new Resolutions(1920, 1080, false, 24);
                resol[23] = new Resolutions(1920, 1080, false, 25);
                resol[24] = new Resolutions(1920, 1080, false, 30);
                resol[25] = new Resolutions(1920, 1080, false, 50);
                resol[26] = new Resolutions(1920, 1080, true, 50);
                resol[27] = new Resolutions(1920, 1080, false, 60);
                resol[28] = new Resolutions(1920, 1080, true, 60);

                // The 1 x 1 entry is a placeholder; marking it noSignal makes toString print
                // "Native Resolution" instead of its size.
                resol[0].noSignal = true;
                return resol;
            }
            
            public int width = 0;
            public int height = 0;
            public int refresh = 0;
            /// <summary>
            /// The constructor always replaces this true default with its own argument.
            /// </summary>
            public bool interlaced = true;
            public bool isReserved = false;
            public bool noSignal = false;

            public Resolutions(int width, int height, bool interlaced, int refresh)
            {
                this.width = width;
                this.height = height;
                this.refresh = refresh;
                this.interlaced = interlaced;
            }

            /// <summary>
            /// The name is lower-case, so it does not override object.ToString; callers must call
            /// it directly to get the label.
            /// </summary>
            public string toString()
            {
                // For example, (1920, 1080, true, 50) gives "1920 x 1080i @ 50", and (1280, 720,
                // false, 60) gives "1280 x 720p @ 60".
                string str = width.ToString() + " x " + height.ToString()
                    + (interlaced ? "i" : "p") + " @ " + refresh.ToString();
                if (noSignal)
                    str = "Native Resolution";
                return str;
            }
        }
	#endregion

}
