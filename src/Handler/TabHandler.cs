namespace TelreNor.Handler
{
    using TelreNor.Controls;
    using TelreNor.Creators;
    using TelreNor.Helper;
    using TelreNor.Panels;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    /// <summary>
    /// Class to handle the TAB control with its TAB pages.
    /// </summary>
	public class TabHandler
	{
		#region Public methods

		/// <summary>
		/// Find TAB page by its title.
		/// </summary>
		/// <param name="titel">Title of the page to find.</param>
		/// <returns></returns>
		public TabPage findTabPage(string titel)
		{
			// Comparison is exact and case-sensitive; the first page whose caption matches is
			// returned, and null when none does.
			foreach (TabPage tp in _tab.TabPages)
			{
				if (tp.Text.Equals(titel))
				{
					
					return tp;
				}
			}
			return null;
		}

		/// <summary>
		/// Find user control CtlSpecialList in a certain TabPage.
		/// </summary>
		/// <param name="titel">Title of the TabPage the user control is in.</param>
		public CtlSpecialList findCtlSpecialListInTabPage(string titel)
		{
			TabPage tp = findTabPage(titel);
			if (tp != null)
			{
				return findCtlSpecialList(tp);
			}
			return null;
		}

		/// <summary>
		/// Find user control CtlAccordion in a certain TabPage.
		/// </summary>
		/// <param name="titel">Title of the TabPage the user control is in.</param>
		public List<CtlAccordion> findAccordionsInTabPage(string titel)
		{
			List<CtlAccordion> lst = new List<CtlAccordion>();
			TabPage tp = findTabPage(titel);
			if (tp != null)
			{
				// Returns the filled list, which may be empty; null is returned only when no page
				// has this title, so callers must tell "no page" from "no accordion".
				return findAccordions(tp, lst);
			}
			return null;
		}

		/// <summary>
		/// Register TAB for checking if input has been made.
		/// </summary>
		public void registerForInputCheck()
		{
			// Every call adds one more Deselected handler, so calling this twice checks each page
			// twice per tab change.
			_tab.Deselected += new TabControlEventHandler(_tab_Deselected);

			// The marker colour comes from the panel's item type, so tabs not hosted directly in a
			// PanelBase get no image list and their ImageIndex settings show nothing.
			if (_tab.Parent is PanelBase)
			{
				ImageList imageList = new ImageList();
				imageList.ImageSize = new Size(8, 8);

				string color = ColorHelper.getInstance().getCircleColor((_tab.Parent as PanelBase).ItemType);

				Image img = new ImageCreator().createCircleImage(8, color);
				// The single image sits at index 0, which is the index checkImageTabPage assigns
				// to mark a page with input.
				imageList.Images.Add(img);

				_tab.ImageList = imageList; 
			}
		}

		/// <summary>
		/// Check all TAB pages for input.
		/// </summary>
		public void checkForInput()
		{
			// Starts at 1, so the first page is never marked; checkImageTabPage also leaves page 0
			// at -1.
			for (int i = 1; i < _tab.TabPages.Count; i++)
			{
				checkImageTabPage(i);
			}
		}

		#endregion
		//#####################################################################
		#region Private methods

		/// <summary>
		/// Find user control CtlSpecialList in control.
		/// </summary>
		/// <param name="ctl">Control to scan.</param>
		private CtlSpecialList findCtlSpecialList(Control ctl)
		{
			//Überprüfen, ob ctl selber ein SpezialGrid ist...
			if (ctl is CtlSpecialList)
			{
				return ctl as CtlSpecialList;
			}
			//Oder ob es Childs hat...
			else if (ctl.Controls.Count > 0)
			{
				//Falls ctl selber kein CtlSpecialList ist, wird überprüft,
				//ob in einem dieser Childs ein CtlSpecialList ist...
				foreach (Control itemCtl in ctl.Controls)
				{
					//Falls schon Child CtlSpecialList ist, wird es zurück gegeben...
					if (itemCtl is CtlSpecialList)
					{
						// Only the first match is returned, searching children in Controls order,
						// depth first.
						return itemCtl as CtlSpecialList;
					}
					else
					{
						//Falls kein Child CtlSpecialList ist, wird jedes Child daraufhin überprüft...
						foreach (Control itemCtl1 in itemCtl.Controls)
						{
							//foundCtl kann nun entweder CtlSpecialList oder null sein....
							var foundCtl = findCtlSpecialList(itemCtl1);
							if (foundCtl != null)
							{
								return foundCtl;
							}
						}
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Find user control CtlAccordion in control.
		/// </summary>
		/// <param name="ctl">Control to scan.</param>
		private List<CtlAccordion> findAccordions(Control ctl, List<CtlAccordion> lst)
		{
			//Überprüfen, ob ctl selber ein CtlAccordion ist...
			if (ctl is CtlAccordion)
			{
				// A matched accordion is not searched further, so accordions nested inside another
				// accordion are not collected.
				lst.Add(ctl as CtlAccordion);
			}
			//Oder ob es Childs hat...
			else if (ctl.Controls.Count > 0)
			{
				//Falls ctl selber kein CtlAccordion ist, wird überprüft,
				//ob in einem dieser Childs ein CtlAccordion ist...
				foreach (Control itemCtl in ctl.Controls)
				{
					//Falls schon Child CtlAccordion ist, wird es hinzugefügt...
					if (itemCtl is CtlAccordion)
					{
						lst.Add(itemCtl as CtlAccordion);
					}
					else
					{
						//Falls kein Child CtlAccordion ist, wird jedes Child daraufhin überprüft...
						foreach (Control itemCtl1 in itemCtl.Controls)
						{
							// The shared list is filled in place; the return value of the
							// recursive call is not needed.
							findAccordions(itemCtl1, lst);
						}
					}
				}
			}

			return lst;
		}

		/// <summary>
		/// Check image of TabPage if page has input.
		/// </summary>
		/// <param name="pageIndex">Index of tab page to check.</param>
		private void checkImageTabPage(int pageIndex)
		{
			// -1 clears the marker, so with symbols switched off in the config every checked page
			// loses its image.
			int imgIndex = -1;

			if (Classes.MyGlobal.config.Config.TabPageSymbols)
			{
				if (pageIndex > 0)
				{
					List<Control> lst = Classes.Sys.findControlsByType(_tab.TabPages[pageIndex], new List<Control>(), typeof(CtlSpecialList));

					if (lst.Count > 0)
					{
						//Man hat eine SpecialList in der TabPage gefunden...
						imgIndex = ((CtlSpecialList)(lst[0])).getRowCount() > 0 ? 0 : -1;
					}
					else
					{
						//Man konnte keine SpecialList in der TabPage finden...
						imgIndex = !string.IsNullOrEmpty(Classes.Sys.getInput(_tab.TabPages[pageIndex])) ? 0 : -1;
					}
				}
			}

			_tab.TabPages[pageIndex].ImageIndex = imgIndex;
		}

		#endregion
		//#####################################################################
		#region Getter/Setter

		#endregion
		//#####################################################################
		#region Instance declarations

		private TabControl _tab = null;

		private TabHandler()
		{
		}

		public TabHandler(TabControl tab)
			: this()
		{
			_tab = tab;
		}

		#endregion
		//#####################################################################
		#region Events

		/// <summary>
		/// Check TAB page (image) if focus is gone.
		/// </summary>
		private void _tab_Deselected(object sender, TabControlEventArgs e)
		{
			checkImageTabPage(e.TabPageIndex);
		}

		#endregion
	}
}
