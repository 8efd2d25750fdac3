/*
 * Stacks a list of FlexButton entries in a picture box below a printer-name header button. When an
 * entry is clicked, it passes the entry's Tag to OnUserClickedEntry. While IsOnErrorStatus is
 * true, it blinks the header between alarm colours and base colours. ChildControls holds the
 * entries, and RefreshControls lays them out again after each add, remove or resize. The blink
 * timer ticks alternate on _blinkCount parity, and every colour change is reported through
 * OnColorChanged.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ac.Controls;
using static ac.Controls.Global;

namespace TorviNor.Buttons
{
	public partial class FlexButtonScroller : UserControl
	{
		#region Delegates
		public delegate void delColor(Color color);
		public delegate void del_OnUserClickedEntry(string menuKey);
		public delegate void delResetBlinkButton();
		#endregion Delegates

		#region Events

        public event del_OnUserClickedEntry OnUserClickedEntry;
		public event delColor OnColorChanged;

		#endregion Events

		#region Fields

		private long _blinkCount;
		private bool _isOnErrorStatus;
		private bool _buttonClick;

		#endregion Fields

		public FlexButtonScroller()
		{
			// The list is created before InitializeComponent so it already exists when any handler
			// wired up there walks ChildControls.
			this.ChildControls = new List<FlexButton>();
			InitializeComponent();
		}

		#region Properties
		/// <summary>
		/// Decides the palette: Warning blinks gold and any other type blinks red; Production also
		/// makes ResetBlinkButton use the green base colours.
		/// </summary>
		public ErrorType ErrType { get; set; }
		public bool IsOnErrorStatus
		{
			get
			{
				return this._isOnErrorStatus;
			}
			set
			{
				this._isOnErrorStatus = value;
				timerBlink.Enabled = value;

				// Tick is detached on every set, so switching on twice still leaves a single
				// handler attached.
				this.timerBlink.Tick -= timerBlink_Tick; //make sure we're not stacking up timer events
				// Resetting first means blinking starts from the base colours.
				if (this._isOnErrorStatus) { ResetBlinkButton(); }

				if (value)
				{
					// The designer's one timer blinks; Tick was detached above, so it is attached
					// once.
					this.timerBlink.Tick += new EventHandler(timerBlink_Tick);
					// _blinkCount is not cleared here, so whether the first tick shows alarm or
					// base colours depends on the count left from earlier blinking.
					this.timerBlink.Start();
				}
				else
				{
					this.timerBlink.Stop();
					ResetBlinkButton();
				}
			}
		}
		public List<FlexButton> ChildControls { get; set; }

		#endregion Properties

		public void AddButton(FlexButton newEntry)
		{
			//Make sure the color is transparent.
			//If this isn't done, the blink can't be seen since the entire button
			//moves from color to color :(
			newEntry.FlatAppearance.BorderColor = this.BackColor;
			newEntry.FlatAppearance.MouseDownBackColor = this.BackColor;
			newEntry.FlatAppearance.MouseOverBackColor = this.BackColor;
			newEntry.FlatAppearance.CheckedBackColor = this.BackColor;

			// RefreshControls then lays out the whole list again and attaches ButtonClick to the
			// new entry.
			ChildControls.Add(newEntry);
			RefreshControls();
		}

		public void ClearControls()
		{
			// Only empties the list and the picture box; no layout pass follows.
			ChildControls.Clear();
			picControls.Controls.Clear();
		}

		public void RemoveButton(FlexButton newEntry)
		{
			newEntry.Click -= ButtonClick;
			ChildControls.Remove(newEntry);
			picControls.Controls.Remove(newEntry);
			RefreshControls();
		}

		/// <summary>
		/// The index must be valid for ChildControls. The button is detached and removed from the
		/// picture box before RemoveAt, because afterwards the same index points at the next
		/// button.
		/// </summary>
		public void RemoveButtonAt(int index)
		{
			ChildControls[index].Click -= ButtonClick;
			picControls.Controls.Remove(ChildControls[index]);
			ChildControls.RemoveAt(index);
			RefreshControls();
		}

		public List<FlexButton> Buttons()
		{
			// Keeps only entries whose runtime type is exactly FlexButton, so instances of
			// subclasses are left out.
			return ChildControls.Cast<Object>().Where(button => button.GetType() == typeof (FlexButton)).Cast<FlexButton>().ToList();
		}

		/// <summary>
		/// clears the "selected" property of all child controls
		/// </summary>
		public void ClearSelection()
		{
			for (int i = 0; i < ChildControls.Count; i++)
			{
				ChildControls[i].IsSelected = false;
			}
		}

		public void RefreshControls()
		{
			try
			{
				for (int i = 0; i < this.ChildControls.Count; i++)
				{
					ChildControls[i].Click -= ButtonClick;
				}

				// Each visible entry gets an eighth of the box height; at the designer height of
				// 106 that is 13 pixels, placing tops at 0, 13, 26 and so on. Hidden entries take
				// no slot.
				int newHeight = picControls.Height / 8;
				int currentTop = 0;

				foreach (FlexButton entry in ChildControls)
				{
					if (entry != null)
					{
						{
							if (entry.Visible)
							{
								entry.Width = picControls.Width;
								entry.Height = newHeight;

								entry.Top = currentTop;
								picControls.Controls.Add(entry);
								currentTop += newHeight;
							}
						}
					}
					if (entry != null)
					{
						// Detaching before attaching keeps exactly one ButtonClick subscription
						// per button across repeated refreshes.
						entry.Click -= ButtonClick;
						entry.Click += ButtonClick;
					}
				}
			}
			catch (Exception)
			{
			}
		}

		public void ButtonClick(Object sender, EventArgs e)
		{
			//Handle case were click locks
			if (_buttonClick) { return; }
			// Set before any work so a click raised while this handler runs returns at once.
			_buttonClick = true;

			var senderButton = sender as FlexButton;

			try
			{
				if (senderButton != null)
				{
					senderButton.IsSelected = true;
					foreach (FlexButton button in this.ChildControls)
					{
						if (button != null)
						{
							// While subscribers run, every entry is detached and has
							// SuppressSelect set, so clicks fired during the callback do not
							// re-enter.
							button.Click -= ButtonClick;
							button.SuppressSelect = true;
							if (button != senderButton) { button.IsSelected = false; }
						}
					}
					if (OnUserClickedEntry != null)
					{
						if (senderButton.Tag != null)
						{
							// The Tag string is the menu key; buttons with a null Tag select
							// silently.
							OnUserClickedEntry.Invoke(senderButton.Tag.ToString());
						}
					}
				}
			}
			catch (Exception)
			{
			}
			
			#region Reset Buttons
			// This runs even if a subscriber threw, re-attaching handlers and clearing
			// SuppressSelect on every entry.
			foreach (FlexButton button in this.ChildControls)
			{
				if (button != null)
				{
					button.Click -= ButtonClick;
					button.Click += ButtonClick;
					button.SuppressSelect = false;
					// Deselects the other entries again in case subscribers changed selection.
					if (senderButton != null && button != senderButton) { button.IsSelected = false; }
				}
			}
			#endregion Reset Buttons

			_buttonClick = false;
		}

		public void SetPrinterName(string sName)
		{
			cmdPrinterName.ControlText = sName;
		}


		private void FlexButtonScroller_Resize(object sender, EventArgs e)
		{
			RefreshControls();
		}

		private void cmdPrinterName_Click(object sender, EventArgs e)
		{
			try
			{
				if (OnUserClickedEntry != null)
				{
					// While blinking, the header reports its Tag, which the designer sets to
					// InfoRoot; otherwise it reports the fixed key Printer.
					if (this._isOnErrorStatus && this.timerBlink.Enabled)
					{
						OnUserClickedEntry.Invoke(this.cmdPrinterName.Tag.ToString());
					}
					else
					{
						OnUserClickedEntry.Invoke("Printer");	
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void timerBlink_Tick(object sender, EventArgs e)
		{
			try
			{
				if (this._isOnErrorStatus && this.timerBlink.Enabled)
				{
					// Even counts show alarm colours and odd counts restore the base colours, so
					// with the 600 ms interval one full blink takes 1.2 seconds.
					if (this._blinkCount % 2 == 0)
					{
                        if (ErrType == ErrorType.Warning)
                        {
                            this.cmdPrinterName.Color_Hover = Color.Goldenrod;
                            // Selected hover and selected glow take the defaults of a newly
                            // created FlexButton.
                            this.cmdPrinterName.Color_Selected_Hover = new FlexButton().Color_Selected_Hover;
                            this.cmdPrinterName.Color_Selected = Color.PaleGoldenrod;
                            this.cmdPrinterName.Color = Color.Goldenrod;
                            this.cmdPrinterName.Color_Glow = Color.Orange;
                            this.cmdPrinterName.Color_Selected_Glow = new FlexButton().Color_Selected_Glow;
                            this.cmdPrinterName.ForeColor = Color.White;
                        }
                        else
                        {
                            this.cmdPrinterName.Color_Hover = Color.IndianRed;
                            this.cmdPrinterName.Color_Selected_Hover = new FlexButton().Color_Selected_Hover;
                            this.cmdPrinterName.Color_Selected = Color.DarkRed;
                            this.cmdPrinterName.Color = Color.Maroon;
                            this.cmdPrinterName.Color_Glow = Color.Red;
                            this.cmdPrinterName.Color_Selected_Glow = new FlexButton().Color_Selected_Glow;
                            this.cmdPrinterName.ForeColor = Color.White;
                        }

						if (this.OnColorChanged != null)
						{
							OnColorChanged.Invoke(cmdPrinterName.Color);
						}
						this.cmdPrinterName.Refresh();
					}
					else
					{
						this.ResetBlinkButton();
					}
					this._blinkCount++;
				}
				else
				{
					this.ResetBlinkButton();
				}
			}
			catch (Exception)
			{
			}
		}

		public void ResetBlinkButton()
		{
			// Calls from other threads are queued onto the button's thread with BeginInvoke and
			// return without waiting.
			if (cmdPrinterName.InvokeRequired)
			{
				cmdPrinterName.BeginInvoke(new delResetBlinkButton(ResetBlinkButton));
			}
			else
			{
				// In Production mode, the lighter green is used for hover, selected and glow, and
				// the darker green becomes the base colour.
				Color comColor = Color.FromArgb(121, 210, 166);
				Color medColor = Color.FromArgb(57, 172, 115);
				FlexButton newButton = new FlexButton();

				if (ErrType == ErrorType.Production)
				{
					cmdPrinterName.Color_Hover = comColor;
					cmdPrinterName.Color_Selected_Hover = comColor;
					cmdPrinterName.Color_Selected = comColor;
					cmdPrinterName.Color = medColor;

					cmdPrinterName.Color_Glow = comColor;
					cmdPrinterName.Color_Selected_Glow = comColor;
				}
				else
				{
					// Any other type restores these six colours from a new FlexButton's defaults;
					// ForeColor set by the blink is left unchanged.
					cmdPrinterName.Color_Hover = newButton.Color_Hover;
					cmdPrinterName.Color_Selected_Hover = newButton.Color_Selected_Hover;
					cmdPrinterName.Color_Selected = newButton.Color_Selected;
					cmdPrinterName.Color = newButton.Color;

					cmdPrinterName.Color_Glow = newButton.Color_Glow;
					cmdPrinterName.Color_Selected_Glow = newButton.Color_Selected_Glow;
				}

				if (this.OnColorChanged != null)
				{
					OnColorChanged.Invoke(cmdPrinterName.Color);
				}
				
				cmdPrinterName.Refresh();
			}
		}
	}
}
