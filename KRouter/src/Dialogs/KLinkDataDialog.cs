/*
 * Shows links between nine ports of a device as a symmetric grid and changes them over a
 * Connection. The constructor labels the grid, disables some cells, fills two inverse port-number
 * tables and reads the current state. A click sends a ROUTE command built from the clicked row and
 * column. It then rereads every port, so the grid follows what the device reports.
 * routingDefineUarts maps a grid position plus one to a device port number, and
 * routingDefineUartsGui maps back.
 */
using SydaLia.Connections;
using KMain;
using System;

namespace KRouter.Dialogs
{
   public partial class KLinkDataDialog : KForm
   {
      private Connection connection;

      private int rows = 9;
      private int cols = 9;

      private int[] routingDefineUartsGui;
      private int[] routingDefineUarts;

      public KLinkDataDialog(Connection connection)
      {
         this.connection = connection;

         InitializeComponent();

         kMatrixView1.NameTableCols = new string[] { "In 4", "In 5", "In 6", "Out 1", "Out 2", "Local 1", "Local 2", "RS-232", "VS-62" };
         kMatrixView1.NameTableRows = kMatrixView1.NameTableCols;
         // The diagonal is disabled so a port cannot be linked to itself. The pairs below are set
         // in both directions because setStatus marks both cells of a link.
         kMatrixView1.disabledList[0][0] = true;
         kMatrixView1.disabledList[1][1] = true;
         kMatrixView1.disabledList[2][2] = true;
         kMatrixView1.disabledList[3][3] = true;
         kMatrixView1.disabledList[4][4] = true;
         kMatrixView1.disabledList[5][5] = true;
         kMatrixView1.disabledList[6][6] = true;
         kMatrixView1.disabledList[7][7] = true;
         kMatrixView1.disabledList[8][8] = true;

         //disabled inputs
         kMatrixView1.disabledList[0][1] = true;
         kMatrixView1.disabledList[1][0] = true;

         kMatrixView1.disabledList[0][2] = true;
         kMatrixView1.disabledList[2][0] = true;

         kMatrixView1.disabledList[1][2] = true;
         kMatrixView1.disabledList[2][1] = true;

         //disabled outputs
         kMatrixView1.disabledList[3][4] = true;
         kMatrixView1.disabledList[4][3] = true;

         kMatrixView1.disabledList[5][6] = true;
         kMatrixView1.disabledList[6][5] = true;

         //conversion array

         routingDefineUartsGui = new int[10]
         {
                0,
                4,
                5,
                9,
                1,
                2,
                3,
                6,
                7,
                8
         };

         // Array for routing definiton and gui order
         routingDefineUarts = new int[10]{
                0,                // INVALID
                4,                // IN4
                5,                // IN5
                6,                // IN6
                1,                // OUT1
                2,                // OUT2
                7,                // LOC1
                8,                // LOC2
                9,                // RS232
                3                 // VS62
            };

         // This runs last because it uses the grid names, the disabled cells and both conversion
         // tables set above.
         getInfo();
      }

      private void btn_close_Click(object sender, EventArgs e)
      {
         DialogResult = System.Windows.Forms.DialogResult.OK;
      }

      private void kMatrixView1_selectedClick(object sender, int row, int col, KMain.KControls.KMatrixView.STATUS status)
      {
         // Index 0 of the table is the invalid slot, so grid positions are shifted by one. For
         // example, row 0 (In 4) and column 3 (Out 1) read entries 1 and 4 and send "3,4,1".
         string rowN = "" + routingDefineUarts[row + 1];
         string colN = "" + routingDefineUarts[col + 1];

         string[] par = new string[1] { "3," + rowN + "," + colN };
         connection.SendCommandWaitResponse("ROUTE", par, false, true);

         // The reply is awaited so that the reads below do not take it for theirs. The grid is
         // rebuilt from the device after each send rather than from the click, so it only shows
         // links the device reports.
         getInfo();

      }

      private void setStatus(int col, int row)
      {
         // A link fills both (row, col) and (col, row). Both rows and both columns are cleared
         // first, so each port shows at most one link.
         this.clearRow(row);
         this.clearCol(col);
         this.kMatrixView1.setStatus(row, col, KMain.KControls.KMatrixView.STATUS.IN_USE);

         this.clearRow(col);
         this.clearCol(row);
         this.kMatrixView1.setStatus(col, row, KMain.KControls.KMatrixView.STATUS.IN_USE);
      }

      private void clearRow(int row)
      {
         for (int c = 0; c < cols; c++)
         {
            kMatrixView1.setStatus(row, c, KMain.KControls.KMatrixView.STATUS.NORMAL);
         }
      }

      private void clearCol(int col)
      {
         for (int c = 0; c < rows; c++)
         {
            kMatrixView1.setStatus(c, col, KMain.KControls.KMatrixView.STATUS.NORMAL);
         }
      }

      private void getInfo()
      {

         // All nine ports are queried, so a link between two of ports 1 to 3 is shown too.
         for (int i = 1; i <= 9; i++)
         {
            // A failure for one port, whether in the send, the parse or a table lookup, is
            // swallowed, and the loop moves on to the next port.
            try
            {
               string[] par = new string[1] { "3," + i };
               string resp = connection.SendCommandWaitResponse("ROUTE", par, true, true);

               string[] resps = resp.Split(',');
               // Fields 1 and 2 of the comma-separated reply are device port numbers, turned into
               // grid positions by routingDefineUartsGui minus one. For example, device port 1
               // reads entry 4, which is grid position 3 (Out 1).
               int inp = int.Parse(resps[1]);
               int outp = int.Parse(resps[2]);
               bool linked = false;
               // An outp of zero means no link for this port, so its row and column are cleared.
               if (outp > 0)
                  linked = true;
               if (linked) this.setStatus(routingDefineUartsGui[inp] - 1, routingDefineUartsGui[outp] - 1);
               else { this.clearRow(routingDefineUartsGui[inp] - 1); this.clearCol(routingDefineUartsGui[inp] - 1); }
            }
            catch
            {

            }

         }

         // The buffer is recreated only once all nine ports are processed, and then the control is
         // repainted.
         this.kMatrixView1.createBuffer();
         kMatrixView1.Refresh();

      }

      private void btn_refresh_Click(object sender, EventArgs e)
      {
         getInfo();
      }

   }

}
