/*
 * Paints race details for either a NASCAR or a Formula event in a scrollable user control, with
 * the public NASCAR flag choosing which event field, cache lookup and table layout are used.
 * OnPaint draws into an off-screen buffer when one can be made. It first lets CheckEvent draw a
 * pre-race summary, then CheckRace requires a cached result before a results table is painted.
 * Each painting path sets the height of a hidden 1x1 child panel to the drawn content height,
 * which gives AutoScroll its range. The MoveUp and MoveDown key handlers scroll in 20-pixel steps
 * against that height.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using PEXShared.Miscellaneous;
using PEXShared.Interfaces;
using PEXShared.Data;
using Sports.Data;

namespace Sports.UserControls
{
	public class RaceDetailsView : System.Windows.Forms.UserControl,ISupportTabbing
	{
		/// <summary>
		/// Selects the NASCAR path when true and the Formula path when false; the matching event
		/// property must be set, or nothing but the white background is drawn.
		/// </summary>
		public bool NASCAR=true;
		/// <summary>
		/// Off-screen buffer, recreated at client size on every paint and released in Dispose.
		/// </summary>
		private DBGraphics _memGraphics = new DBGraphics ();	
		/// <summary>
		/// Never shows anything; its Height is the only thing that makes the control scrollable,
		/// and MoveDown uses it as the content bottom.
		/// </summary>
		private Panel hiddenPanel= new Panel();
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The buffer is released whatever the value of disposing; the designer container only when
		/// disposing is true.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( _memGraphics != null ) 
			{
				_memGraphics.Dispose ();
				_memGraphics = null;
			}
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Colour of divider lines and the column header band; _AltColor fills odd-index result
		/// rows.
		/// </summary>
		private Color _HeaderColor=Color.FromArgb(198,195,198);
		private Color _AltColor=Color.FromArgb (232,235,255);
		public RaceDetailsView()
		{
			InitializeComponent();
			hiddenPanel.Location = new Point (0,0);
			hiddenPanel.Size = new Size(1,1);
			this.Controls.Add (hiddenPanel);
			this.AutoScroll=true;
		}

		private NASCAREvent _NascarEvent;
		private FormulaEvent _FormulaEvent;

		/// <summary>
		/// Left empty because OnPaint fills the whole client area itself, so the background is not
		/// erased separately first.
		/// </summary>
		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
		}
		/// <summary>
		/// Returns true only when the selected event is set and SportsCache holds a result for its
		/// RaceName and RaceCode; since &amp;&amp; binds tighter than ||, a null event returns
		/// false before the lookup is reached.
		/// </summary>
		private bool CheckRace (Graphics g)
		{
			if (NASCAR && _NascarEvent == null || NASCAR && SportsCache.Instance.GetRaceResult(_NascarEvent.RaceName,_NascarEvent.RaceCode)== null)
			{
				return false;
			}
			if (!NASCAR && _FormulaEvent ==null || !NASCAR && SportsCache.Instance.GetFormulaRaceResult (_FormulaEvent.RaceName,_FormulaEvent.RaceCode)==null)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// For an event whose Status equals "Pre-Race" in any case, draws a centred summary and
		/// returns false, so OnPaint skips the table; otherwise returns true.
		/// </summary>
		private bool CheckEvent (Graphics g)
		{
			if (NASCAR && _NascarEvent != null && String.Compare(_NascarEvent.Status,"Pre-Race",true)==0)
			{
				Rectangle rcItem=this.ClientRectangle;
				// AutoScrollPosition.Y is zero or negative, so starting there shifts all drawing
				// up by the scrolled amount.
				rcItem.Y=this.AutoScrollPosition.Y;
				rcItem.Y+=Configuration.ScaleY (20);
				StringFormat sf=new StringFormat ();
				sf.Alignment=StringAlignment.Center;
				// Shows the text after the last '/' of Date before the race name; with no '/'
				// LastIndexOf gives -1 and the whole Date is used.
				g.DrawString (_NascarEvent.Date.Substring (_NascarEvent.Date.LastIndexOf("/")+1)+" " +_NascarEvent.RaceName,Constants.FontBold,Constants.BlackBrush,rcItem,sf);
				rcItem.Y+=Configuration.ScaleY (40);
				g.DrawString (Utility.ParseDateTime(_NascarEvent.Date).ToString ("MMM dd, yyyy"),Constants.FontBold,Constants.BlackBrush,rcItem,sf);
				rcItem.Y+=Configuration.ScaleY (20);
				g.DrawString (_NascarEvent.StartTime,Constants.FontBold,Constants.BlackBrush,rcItem,sf);
				rcItem.Y+=Configuration.ScaleY (40);
				g.DrawString (_NascarEvent.TrackName,Constants.FontBold,Constants.BlackBrush,rcItem,sf);
				rcItem.Y+=Configuration.ScaleY (20);
				// Unscaled, the lines sit 20, 60, 80 and 120 below the top and the height becomes
				// 140; subtracting the scroll offset makes it independent of the scroll position.
				hiddenPanel.Height=rcItem.Y-this.AutoScrollPosition.Y;
				sf.Dispose ();
				return false;
			}
			if (!NASCAR && _FormulaEvent != null && String.Compare(_FormulaEvent.Status,"Pre-Race",true)==0)
			{
				Rectangle rcItem=this.ClientRectangle;
				rcItem.Y=this.AutoScrollPosition.Y;
				rcItem.Y+=Configuration.ScaleY (20);
				StringFormat sf=new StringFormat ();
				sf.Alignment=StringAlignment.Center;
				g.DrawString (_FormulaEvent.Date.Substring (_FormulaEvent.Date.LastIndexOf("/")+1)+" " +_FormulaEvent.RaceName,Constants.FontBold,Constants.BlackBrush,rcItem,sf);
				rcItem.Y+=Configuration.ScaleY (40);
				g.DrawString (Utility.ParseDateTime(_FormulaEvent.Date).ToString ("MMM dd, yyyy"),Constants.FontBold,Constants.BlackBrush,rcItem,sf);
				rcItem.Y+=Configuration.ScaleY (20);
				g.DrawString (_FormulaEvent.StartTime,Constants.FontBold,Constants.BlackBrush,rcItem,sf);
				rcItem.Y+=Configuration.ScaleY (40);
				g.DrawString (_FormulaEvent.TrackName,Constants.FontBold,Constants.BlackBrush,rcItem,sf);
				rcItem.Y+=Configuration.ScaleY (20);
				hiddenPanel.Height=rcItem.Y-this.AutoScrollPosition.Y;
				sf.Dispose ();
				return false;
			}
			return true;
		}
		/// <summary>
		/// Assigning an event scrolls back to the top before storing it.
		/// </summary>
		public NASCAREvent NascarEvent
		{
			get
			{
			    return _NascarEvent;
			}
			set
			{
				this.AutoScrollPosition=new Point (0,0);
			    _NascarEvent = value;
			}
		}
		public FormulaEvent FormulaEvent
		{
			get
			{
			    return _FormulaEvent;
			}
			set
			{
				this.AutoScrollPosition=new Point (0,0);
			    _FormulaEvent = value;
			}
		}
		/// <summary>
		/// Advances rcItem through the ref parameter, so OnPaint can read the bottom of the table
		/// afterwards. A Status containing "progress" in any case shows laps in the title and Start
		/// instead of Money.
		/// </summary>
		private void PaintNASCAR(Graphics g,ref Rectangle rcItem)
		{
			bool bProgress=false;
			if (_NascarEvent.Status.ToLower().IndexOf ("progress")>=0)
			{
				bProgress=true;
			}
			// Not null-checked here; OnPaint only calls this after CheckRace has confirmed the
			// result exists.
			NASCARRaceResult result=SportsCache.Instance.GetRaceResult (_NascarEvent.RaceName,_NascarEvent.RaceCode);
			Pen hPen = new Pen (this._HeaderColor);
			SolidBrush hBrush = new SolidBrush(this._HeaderColor);
			StringFormat sfRace=new StringFormat ();
			sfRace.Alignment=StringAlignment.Center;
			if (bProgress)
			{
				g.DrawString (_NascarEvent.RaceName +" "+Strings.InProgress,Constants.FontBold,Constants.BlackBrush,rcItem,sfRace);
				rcItem.Y+=Configuration.ScaleY (20);
				g.DrawString (Strings.Lap +_NascarEvent.Laps,Constants.FontBold,Constants.BlackBrush,rcItem,sfRace);
				rcItem.Y+=Configuration.ScaleY (20);
			}
			else
			{
				g.DrawString (_NascarEvent.Date.Substring (_NascarEvent.Date.LastIndexOf("/")+1)+" " +_NascarEvent.RaceName,Constants.FontBold,Constants.BlackBrush,rcItem,sfRace);
				rcItem.Y+=Configuration.ScaleY (20);
			}
			g.DrawLine (hPen,0,rcItem.Y,rcItem.Width,rcItem.Y);
			rcItem.Y+=Configuration.ScaleY (5);
			g.FillRectangle(hBrush,0,rcItem.Y,rcItem.Width,Constants.FontNormalHeight);
			// Unscaled columns: # at 5 and Driver at 25, then Money at 95 and Led at 185, or in
			// progress Start at 125 and Led at 165; the row loop repeats these offsets and must
			// stay in step.
			rcItem.X=Configuration.ScaleX (5);
			g.DrawString ("#",Constants.FontBold,Constants.BlackBrush,rcItem);
			rcItem.X+=Configuration.ScaleX (20);
			g.DrawString (Strings.Driver,Constants.FontBold,Constants.BlackBrush,rcItem);
			rcItem.X+=Configuration.ScaleX (70);
			if (bProgress)
			{
				rcItem.X+=Configuration.ScaleX (30);
				g.DrawString (Strings.Start,Constants.FontBold,Constants.BlackBrush,rcItem);
				rcItem.X+=Configuration.ScaleX (40);
			}
			else
			{
				g.DrawString (Strings.Money,Constants.FontBold,Constants.BlackBrush,rcItem);
				rcItem.X+=Configuration.ScaleX (90);
			}
			g.DrawString (Strings.Led,Constants.FontBold,Constants.BlackBrush,rcItem);
			rcItem.X=Configuration.ScaleX (5);
			rcItem.Y+=Constants.FontNormalHeight;
		    g.DrawLine (hPen,0,rcItem.Y,rcItem.Width,rcItem.Y);
			// Two font heights below the band top, so row text starts one font height under the
			// divider.
			rcItem.Y+=Constants.FontNormalHeight;
			// Stripes follow the list index, so rows skipped for an empty Place still count toward
			// the alternation.
			for (short i=0;i<result.Results.Count;i++)
			{
				NASCARResult res=result.Results[i];
				if (res.Place==string.Empty)
				{
					continue;
				}
				rcItem.X=Configuration.ScaleX (5);
				if (i%2!=0)
				{
					// Starts one font height above the row and is 35 scaled pixels tall, covering
					// both name lines.
					using (SolidBrush altBrush=new SolidBrush (this._AltColor)) g.FillRectangle (altBrush,0,rcItem.Y-Constants.FontNormalHeight,rcItem.Width,Configuration.ScaleY (35));
				}
				g.DrawString (res.Place,Constants.FontNormal,Constants.BlackBrush,rcItem);
				rcItem.X+=Configuration.ScaleX (20);
				// First name is drawn 10 scaled pixels above the row baseline and last name 5
				// below.
				g.DrawString (res.FirstName,Constants.FontNormal,Constants.BlackBrush,rcItem.X,rcItem.Y-Configuration.ScaleY (10));
				g.DrawString (res.LastName,Constants.FontNormal,Constants.BlackBrush,rcItem.X,rcItem.Y+Configuration.ScaleY (5));
				rcItem.X+=Configuration.ScaleX (70);
				if (bProgress)
				{
					rcItem.X+=Configuration.ScaleX (30);
					g.DrawString (res.StartPos,Constants.FontNormal,Constants.BlackBrush,rcItem);
					rcItem.X+=Configuration.ScaleX (40);
				}
				else
				{
					g.DrawString ("$"+res.MoneyWon,Constants.FontNormal,Constants.BlackBrush,rcItem);
					rcItem.X+=Configuration.ScaleX (90);
				}
				g.DrawString (res.Led,Constants.FontNormal,Constants.BlackBrush,rcItem);
				// Each row takes 20 scaled pixels plus one font height; the divider sits 1 pixel
				// above the next row start.
				rcItem.Y+=Configuration.ScaleY (20);
			    g.DrawLine (hPen,0,rcItem.Y-1,rcItem.Width,rcItem.Y-1);
				rcItem.Y+=Constants.FontNormalHeight;
			}
			hBrush.Dispose ();
			hPen.Dispose ();
			sfRace.Dispose ();
		}
		/// <summary>
		/// Same flow as PaintNASCAR with unscaled columns # at 5, Driver at 45, Start or points at
		/// 125 and completed laps at 175.
		/// </summary>
		private void PaintFormula(Graphics g,ref Rectangle rcItem)
		{
			bool bProgress=false;
			if (_FormulaEvent.Status.ToLower().IndexOf ("progress")>=0)
			{
				bProgress=true;
			}
			// Relies on CheckRace having found this result before OnPaint calls here.
			FormulaRaceResult result=SportsCache.Instance.GetFormulaRaceResult (_FormulaEvent.RaceName,_FormulaEvent.RaceCode);
			Pen pen = new Pen (this._HeaderColor);
			SolidBrush hBrush = new SolidBrush(this._HeaderColor);
			StringFormat sfRace=new StringFormat ();
			sfRace.Alignment=StringAlignment.Center;
			if (bProgress)
			{
				g.DrawString (_FormulaEvent.RaceName +" "+Strings.InProgress,Constants.FontBold,Constants.BlackBrush,rcItem,sfRace);
				rcItem.Y+=Configuration.ScaleY (20);
				g.DrawString (Strings.Lap +_FormulaEvent.Laps,Constants.FontBold,Constants.BlackBrush,rcItem,sfRace);
				rcItem.Y+=Configuration.ScaleY (20);
			}
			else
			{
				g.DrawString (_FormulaEvent.Date.Substring (_FormulaEvent.Date.LastIndexOf("/")+1)+" " +_FormulaEvent.RaceName,Constants.FontBold,Constants.BlackBrush,rcItem,sfRace);
				rcItem.Y+=Configuration.ScaleY (20);
			}
			g.DrawLine (pen,0,rcItem.Y,rcItem.Width,rcItem.Y);
			rcItem.Y+=Configuration.ScaleY (5);
			g.FillRectangle(hBrush,0,rcItem.Y,rcItem.Width,Constants.FontNormalHeight);
			rcItem.X=Configuration.ScaleX (5);
			g.DrawString ("#",Constants.FontBold,Constants.BlackBrush,rcItem);
			rcItem.X+=Configuration.ScaleX (40);
			g.DrawString (Strings.Driver,Constants.FontBold,Constants.BlackBrush,rcItem);
			rcItem.X+=Configuration.ScaleX (80);
			if (bProgress)
			{
				g.DrawString (Strings.Start,Constants.FontBold,Constants.BlackBrush,rcItem);
			}
			else
			{
				g.DrawString (Strings.PTS,Constants.FontBold,Constants.BlackBrush,rcItem);
			}
			rcItem.X+=Configuration.ScaleX (50);
			g.DrawString (Strings.Laps,Constants.FontBold,Constants.BlackBrush,rcItem);
			rcItem.X=Configuration.ScaleX (5);
			rcItem.Y+=Constants.FontNormalHeight;
		    g.DrawLine (pen,0,rcItem.Y,rcItem.Width,rcItem.Y);
			rcItem.Y+=Constants.FontNormalHeight;
			for (short i=0;i<result.Results.Count;i++)
			{
				FormulaResult res=result.Results[i];
				if (res.Place==string.Empty)
				{
					continue;
				}
				if (i%2!=0)
				{
					using (SolidBrush altBrush=new SolidBrush (this._AltColor)) g.FillRectangle (altBrush,0,rcItem.Y-Constants.FontNormalHeight,rcItem.Width,Configuration.ScaleY (35));
				}
				rcItem.X=Configuration.ScaleX (5);
				g.DrawString (res.Place,Constants.FontNormal,Constants.BlackBrush,rcItem);
				rcItem.X+=Configuration.ScaleX (40);
				g.DrawString (res.FirstName,Constants.FontNormal,Constants.BlackBrush,rcItem.X,rcItem.Y-Configuration.ScaleY (10));
				g.DrawString (res.LastName,Constants.FontNormal,Constants.BlackBrush,rcItem.X,rcItem.Y+Configuration.ScaleY (5));
				rcItem.X+=Configuration.ScaleX (80);
				if (bProgress)
				{
					g.DrawString (res.StartPos,Constants.FontNormal,Constants.BlackBrush,rcItem);
				}
				else
				{
					g.DrawString (res.GrandPrixPoints,Constants.FontNormal,Constants.BlackBrush,rcItem);
				}
				rcItem.X+=Configuration.ScaleX (50);
				g.DrawString (res.Completed,Constants.FontNormal,Constants.BlackBrush,rcItem);
				rcItem.Y+=Configuration.ScaleY (20);
			    g.DrawLine (pen,0,rcItem.Y-1,rcItem.Width,rcItem.Y-1);
				rcItem.Y+=Constants.FontNormalHeight;
			}
			hBrush.Dispose ();
			pen.Dispose ();
			sfRace.Dispose ();
		}
		/// <summary>
		/// The buffer is copied to the screen only when it was usable; otherwise drawing went
		/// straight to e.Graphics.
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			_memGraphics.CreateDoubleBuffer (e.Graphics,this.ClientRectangle.Width, this.ClientRectangle.Height);
			Graphics g = e.Graphics;
				
			if (_memGraphics.CanDoubleBuffer ())
			{
				g = _memGraphics.g;
			}
			g.FillRectangle(Constants.WhiteBrush,0,0,this.ClientRectangle.Width,this.ClientRectangle.Height);
			// When CheckEvent draws the pre-race summary it returns false, and && then skips
			// CheckRace. If neither path draws, the panel height keeps its previous value.
			if (CheckEvent (g)&&CheckRace (g))
			{
				Rectangle rcItem=this.ClientRectangle;
				rcItem.Y=this.AutoScrollPosition.Y;
				rcItem.Y+=Configuration.ScaleY (5);
				if (NASCAR)
				{
					PaintNASCAR (g,ref rcItem);
				}
				else
				{
					PaintFormula (g,ref rcItem);
				}
				// Adds 20 scaled pixels of bottom margin to the scroll extent.
				rcItem.Y+=Configuration.ScaleY (20);
				hiddenPanel.Height=rcItem.Y-this.AutoScrollPosition.Y;
			}
			if (_memGraphics.CanDoubleBuffer ())
			{
				_memGraphics.Render (e.Graphics);
			}
		}

		#region ISupportTabbing Members

		/// <summary>
		/// No action is taken, so false is returned.
		/// </summary>
		public bool Action()
		{
			return false;
		}


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// RaceDetailsView
			// 
			this.AutoScaleMode =System.Windows.Forms.AutoScaleMode.Inherit;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.White;
			this.Name = "RaceDetailsView";
			this.ResumeLayout(false);
		}
		#endregion
		#endregion


		#region ISupportTabbing Members

		/// <summary>
		/// Keys are not consumed here.
		/// </summary>
		public bool HandleKey(KeyEventArgs e)
		{
			return false;
		}

		/// <summary>
		/// Returns false, so losing focus is not reported as handled.
		/// </summary>
		public bool LoseFocus()
		{
			return false;
		}

		/// <summary>
		/// The AutoScrollPosition getter returns negative offsets while the setter takes positive
		/// ones, hence Math.Abs. A full 20-pixel step is taken when it stays inside the content;
		/// otherwise it snaps to the bottom. Example: panel 500, client 300, offset 190 gives 510 ≥
		/// 500, then 490 &lt; 500, so the offset becomes 200. Returns false at the bottom.
		/// </summary>
		public bool MoveDown()
		{
			if (Math.Abs(this.AutoScrollPosition.Y)+20+this.ClientRectangle.Height<this.hiddenPanel.Height)
			{
				this.AutoScrollPosition=new Point (0,Math.Abs(this.AutoScrollPosition.Y)+20);
				this.Invalidate ();
				return true;
			}
			else
			{
				if (Math.Abs(this.AutoScrollPosition.Y)+this.ClientRectangle.Height<this.hiddenPanel.Height)
				{
					this.AutoScrollPosition=new Point (0,this.hiddenPanel.Height-this.ClientRectangle.Height);				
					return true;
				}
				else
				{
					return false;
				}
			}
		}

		/// <summary>
		/// No horizontal movement, so false.
		/// </summary>
		public bool MoveLeft(bool bRocker)
		{
			return false;
		}

		public bool MoveRight(bool bRocker)
		{
			return false;
		}

		/// <summary>
		/// Example: at offset 15 the step would reach -5, so it snaps to 0; at offset 0 it returns
		/// false so the caller can move on.
		/// </summary>
		public bool MoveUp()
		{
			if (Math.Abs(this.AutoScrollPosition.Y)-20>0)
			{
				this.AutoScrollPosition=new Point (0,Math.Abs(this.AutoScrollPosition.Y)-20);
			}
			else
			{
				if (this.AutoScrollPosition.Y!=0)
				{
					this.AutoScrollPosition=new Point (0,0);
				}
				else
				{
					return false;
				}
			}
			this.Invalidate ();
			return true;
		}

		/// <summary>
		/// Repaints and accepts focus.
		/// </summary>
		public bool SetFocus()
		{
			this.Invalidate ();
			return true;
		}

		#endregion
	}
}
