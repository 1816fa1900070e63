/*
 * Lets the user drag the containing form with the left mouse button: mouse-down records the click
 * offset, each move repositions the form, and mouse-up or focus loss ends the drag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WinCtls;

namespace AppClient
{
    public class MovePanel : MyPanel
    {
      private Point mouseOff;
      private bool leftFlag;
      public MovePanel()
      {
      }

      protected override void OnMouseDown(MouseEventArgs e)
      {
        base.OnMouseDown(e);

        if (this.DesignMode)
          return;

        Capture = true;
        Focus();

        if (e.Button == MouseButtons.Left)
        {
          // Stored negated so Offset subtracts the click point from the screen cursor, e.g. click
          // (10,5), cursor (300,200) puts the form at (290,195).
          mouseOff = new Point(-e.X, -e.Y);
          leftFlag = true;
        }
      }

      protected override void OnMouseMove(MouseEventArgs e)
      {
        base.OnMouseMove(e);

        if (leftFlag)
        {
          Point mousePos = Control.MousePosition;
          mousePos.Offset(mouseOff.X, mouseOff.Y);
          FindForm().Location = mousePos;
        }
      }

      protected override void OnMouseUp(MouseEventArgs e)
      {
        Capture = false;
        leftFlag = false;

        base.OnMouseUp(e);
      }

      protected override void OnLostFocus(EventArgs e)
      {
        // Ends a drag if focus leaves before mouse-up.
        Capture = false;
        leftFlag = false;

        base.OnLostFocus(e);
      }
    }
}
