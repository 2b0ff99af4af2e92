/*
 * Holds fixed tables of display strings whose array position is the code number, and looks a
 * string back up to its position.
 */
using System;

namespace KRouter
{
   public class TableConverter
    {
       public static string[] SIGNAL_TYPE ={ 
                                      "No Signal",
                                      "DVI",
                                      "HDMI", 
                                      "Display Port",
                                      "HDBaseT",
                                      "SDI",
                                      "VGA"                               
                                      };
       public static string[] GENLOCK_TABLE ={ 
                                      "Free run",
                                      "Digital",
                                      "Analog", 
                                      "1080@60",
                                      "1080@50",
                                      "720@60",
                                      "PAL",
                                      "NTSC"
                                      };
       public static string[] COLORSPACE_TABLE  =
       {
                                "RGB",
                                "YCbCr 4:2:2",
                                "YCbCr 4:4:4",
                                "Folow Output"
           };

       /// <summary>
       /// Returns the position of the first exact, case-sensitive match, or 0 when the value is
       /// absent or null, the same result as a match on the first entry; for example
       /// getIndex(GENLOCK_TABLE, "PAL") gives 6 and "pal" gives 0.
       /// </summary>
       public static int getIndex(string[] table, string value)
       {
           int i = 0;
           for (int j = 0; j < table.Length; j++)
           {
               if (table[j].Equals(value))
               {
                   i = j; break;
               }
           }
           return i;
       }
     }
} // namespace
