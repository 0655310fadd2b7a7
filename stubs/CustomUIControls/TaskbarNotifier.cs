// Stands in for CustomUIControls.TaskbarNotifier, the popup message window ("toast") the program shows at the
// lower right of the screen: it slides up, stays a while and slides down again; a click on its close mark hides it.
// It may be shown from any thread: it moves itself onto the thread that created it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CustomUIControls
{
    public class TaskbarNotifier : Form
    {
        public enum TaskbarStates { hidden, appearing, visible, disappearing }

        public Rectangle TitleRectangle = new Rectangle(8, 8, 180, 20);
        public Rectangle ContentRectangle = new Rectangle(8, 32, 180, 70);
        /// <summary>The window's slot: slot n stands n window heights above the lowest one.</summary>
        public int WndBaseNo;

        private volatile TaskbarStates taskbarState = TaskbarStates.hidden;
        public TaskbarStates TaskbarState { get { return taskbarState; } }

        private readonly Timer timer = new Timer();
        private Image closeImage;
        private Point closePosition = new Point(182, 6);
        private string titleText = "";
        private string contentText = "";
        private int stepMs = 10;
        private int stayMs;
        private int hideMs;
        private int fullHeight = 120;

        public TaskbarNotifier()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            BackColor = Color.LightYellow;
            Size = new Size(200, fullHeight);
            timer.Tick += timer_Tick;
            IntPtr created = Handle;   // the window belongs to the creating (UI) thread
        }

        protected override bool ShowWithoutActivation { get { return true; } }

        public void SetBackgroundBitmap(Image image, Color transparencyColor)
        {
            if (image == null || image.Width < 20 || image.Height < 20) return;
            BackgroundImage = image;
            TransparencyKey = transparencyColor;
            fullHeight = image.Height;
            Size = image.Size;
        }

        public void SetCloseBitmap(Image image, Color transparencyColor, Point position)
        {
            // The transparencyColor argument is ignored in this stub, unlike the real
            // TaskbarNotifier, which makes that color of the close image transparent; the stub
            // also draws the whole image as the close mark.
            closeImage = image;
            closePosition = position;
        }

        private Rectangle CloseRectangle
        {
            get
            {
                Size size = closeImage != null && closeImage.Width >= 8 ? closeImage.Size : new Size(12, 12);
                return new Rectangle(closePosition, size);
            }
        }

        /// <summary>Shows the message: slides up in timeToShow ms, stays timeToStay ms and slides down in timeToHide ms.</summary>
        public void Show(string title, string content, int timeToShow, int timeToStay, int timeToHide)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => Show(title, content, timeToShow, timeToStay, timeToHide)));
                return;
            }
            titleText = title ?? "";
            contentText = content ?? "";
            stayMs = timeToStay;
            hideMs = timeToHide;
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Left = area.Right - Width - 4;
            int bottom = area.Bottom - WndBaseNo * fullHeight;
            Height = timeToShow > 0 ? 1 : fullHeight;
            Top = bottom - Height;
            taskbarState = timeToShow > 0 ? TaskbarStates.appearing : TaskbarStates.visible;
            stepMs = timeToShow > 0 ? Math.Max(10, timeToShow / Math.Max(1, fullHeight)) : 10;
            timer.Interval = taskbarState == TaskbarStates.visible ? Math.Max(1, stayMs) : stepMs;
            base.Show();
            Invalidate();
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            int bottom = Top + Height;
            switch (taskbarState)
            {
                case TaskbarStates.appearing:
                    if (Height < fullHeight) { Height = Math.Min(fullHeight, Height + 4); Top = bottom - Height; }
                    else { taskbarState = TaskbarStates.visible; timer.Interval = Math.Max(1, stayMs); }
                    break;
                case TaskbarStates.visible:
                    taskbarState = TaskbarStates.disappearing;
                    timer.Interval = Math.Max(10, hideMs / Math.Max(1, fullHeight / 4));
                    break;
                case TaskbarStates.disappearing:
                    if (Height > 4 && hideMs > 0) { Height -= 4; Top = bottom - Height; }
                    else HideNow();
                    break;
            }
        }

        private void HideNow()
        {
            timer.Stop();
            taskbarState = TaskbarStates.hidden;
            Hide();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (BackgroundImage == null) g.DrawRectangle(Pens.Gray, 0, 0, Width - 1, fullHeight - 1);
            using (Font bold = new Font(Font, FontStyle.Bold))
                TextRenderer.DrawText(g, titleText, bold, TitleRectangle, Color.Black, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(g, contentText, Font, ContentRectangle, Color.Black, TextFormatFlags.Left | TextFormatFlags.WordBreak);
            if (closeImage != null && closeImage.Width >= 8) g.DrawImage(closeImage, CloseRectangle);
            else
            {
                Rectangle r = CloseRectangle;
                g.DrawLine(Pens.DimGray, r.Left, r.Top, r.Right, r.Bottom);
                g.DrawLine(Pens.DimGray, r.Left, r.Bottom, r.Right, r.Top);
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (CloseRectangle.Contains(e.Location)) HideNow();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            timer.Stop();
            base.OnFormClosing(e);
        }
    }
}
