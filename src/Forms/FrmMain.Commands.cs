/*
 * Implements the main window's commands and event handlers. These cover moving and copying
 * contracts between contract holders, assigning persons to users, license upgrades, switching
 * users, the options dialog, deleting entries, closing the window and the help entries. Most
 * commands first persist the loaded person with savePerson. Many then open a WizzardHandler
 * wizard, whose XmlDocument result is read by XPath for the chosen ids; a null result skips the
 * action. Changes to person XML go through the shared dbHandler. The tree (TreeHandler) and the
 * panel shown first in pnlWork are then refreshed through AssignHandler. Ribbon buttons, context
 * menus and keys reuse the same private methods, and shared state lives in MyGlobal (license,
 * config, actualUser).
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using TelreNor.Classes;
using static TelreNor.Classes.MyEnums;
using TelreNor.Composers;
using TelreNor.Handler;
using TelreNor.Misc.Classes4All;
using TelreNor.Misc.DlgSysInfo;
using TelreNor.Panels;

using DevExpress.XtraBars;

using Microsoft.Win32;

namespace TelreNor.Forms {

	public partial class FrmMain : System.Windows.Forms.Form {

		// public Methoden
		public bool hasAssign() {
			// Only the license types eMandant and eDemo allow assigning; changeUser makes the same
			// two-type check before it reads the see_all right.
			return MyGlobal.Lizenz.Lizenz.LizType == EnumLizenzType.eMandant || MyGlobal.Lizenz.Lizenz.LizType == EnumLizenzType.eDemo;
		}

		/// <summary>
		/// Before the wizard opens, the current person is saved so that it reads stored data. Any
		/// cameFrom value other than eMenu or eContextMenu opens the wizard without preselection.
		/// </summary>
		public void doAssign(EnumAssignCameFrom cameFrom, string preselected_id_vertrag, string preselected_id_person) {
			savePerson();
			// Moving a contract needs a second holder, so with one stored person, for example, the
			// user is told to create another and nothing else happens.
			if (dbHandler.getPersonenCount(true) < 2) {
				string msg = "Sie möchten einen Vertrag auf einen anderen Vertragsnehmer verschieben. Aber Sie haben noch keinen zweiten Vertragsnehmer erfasst.\n\n";
				msg += "Bitte erfassen Sie zuerst einen weiteren Vertragsnehmer.";
				System.Windows.Forms.MessageBox.Show(this, msg, "TELRENOR Vertragsverwaltung", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
				return;
			}

			WizzardHandler whdl = new WizzardHandler();
			// The wizard gets its AssignHandler under the key "bhdl".
			whdl.DicExtraData.Add("bhdl", new AssignHandler());
			// From the menu, preselection comes from the tree, and each key is added only when a
			// person or contract node is selected.
			if (cameFrom == EnumAssignCameFrom.eMenu) {
				if (TreeHandler.getSelectedPerson() != null) {
					whdl.DicExtraData.Add("preselected_person", TreeHandler.getSelectedPerson().DatabaseId);
				}
				if (TreeHandler.getSelectedVertrag() != null) {
					whdl.DicExtraData.Add("preselected_vertrag", TreeHandler.getSelectedVertrag().DatabaseId);
				}
			} else if (cameFrom == EnumAssignCameFrom.eContextMenu) {
				// From the context menu, the caller's ids are passed as given, even when they are
				// null.
				whdl.DicExtraData.Add("preselected_person", preselected_id_person);
				whdl.DicExtraData.Add("preselected_vertrag", preselected_id_vertrag);
			}

			// A null document means the wizard returned nothing, and no contract is moved.
			System.Xml.XmlDocument xdoc = whdl.createAndShowWizzard(WizzardHandler.EnumWizzardType.eAssign, WizzardHandler.EnumWizzardSubType.eNone);
			if (xdoc != null) {
				// The source, target and contract ids are read from fixed paths in the wizard
				// result; the contract id comes from the id attribute of the selected vertrag
				// element.
				string id_source = xdoc.DocumentElement.SelectSingleNode("./values/selected_source_person/database_id").InnerText;
				string id_target = xdoc.DocumentElement.SelectSingleNode("./values/selected_target_person/database_id").InnerText;
				string id_vertrag = xdoc.DocumentElement.SelectSingleNode("./values/selected_vertrag/vertrag").GetAttributeValueAsString("id");
				// This reuses the drag-and-drop path with a null message, so no second
				// confirmation is asked.
				doAssignFromDragAndDrop(id_source, id_target, id_vertrag, null);
			}
		}


		/// <summary>
		/// A non-empty message is shown as a Yes/No question, and any answer but Yes cancels. The
		/// contract is moved in storage before the tree and the list panel are refreshed, so both
		/// views read the new state. pnlWork is expected to hold a PanelBase as its first control.
		/// </summary>
		public void doAssignFromDragAndDrop(string id_source, string id_target, string id_vertrag, string message) {
			if (!string.IsNullOrEmpty(message)) {
				if (System.Windows.Forms.MessageBox.Show(this, message, "TELRENOR Vertragsverwaltung", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes) {
					return;
				}
			}
			AssignHandler bhdl = new AssignHandler();
			this.Cursor = Cursors.WaitCursor;
			bhdl.doChangeAssign(id_source, id_target, id_vertrag);
			bhdl.doActualTreeView(TreeHandler, dbHandler, id_source, id_target);
			bhdl.doActualGesamtliste((PanelBase) pnlWork.Controls[0], id_source, id_target);
			this.Cursor = Cursors.Default;
		}


		// private Methoden
		private void doAssignUser() {
			// The name check is an exact, case-sensitive comparison with "Administrator"; any
			// other user only gets the notice.
			if (!MyGlobal.actualUser.Equals("Administrator")) {
				string msg = "Nur der Benutzer \"Administrator\" kann die Mandatenzuordnung vornehmen.\n\n";
				msg += "Bitte melden Sie sich als Benutzer \"Administrator\" in TELRENOR Vertragsverwaltung an.";
				System.Windows.Forms.MessageBox.Show(this, msg, "TELRENOR Vertragsverwaltung", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				return;
			}

			// Person vorher speichern
			savePerson();

			// Wizzard anzeigen
			WizzardHandler whdl = new WizzardHandler();
			// The tree's selected person, if any, is passed to the wizard as the preselection.
			if (TreeHandler.getSelectedPerson() != null) {
				whdl.DicExtraData.Add("preselected_person", TreeHandler.getSelectedPerson().DatabaseId);
			}

			// The wizard returns one row per chosen person, each with a person_database_id and a
			// user.
			System.Xml.XmlDocument xdoc = whdl.createAndShowWizzard(WizzardHandler.EnumWizzardType.eAssignUser, WizzardHandler.EnumWizzardSubType.eNone);
			if (xdoc != null) {

				// weitere Personen werden als List geholt
				// Diese müssen für das Speichern nach der xml-Datei gefiltert werden.
				List<DbHandler.DbResultObject> plist = dbHandler.getAllPersonen(null, null, null, null, false);

				// Liste der Zeilen (ausgewählte Personen) durchlaufen
				System.Xml.XmlNodeList nlst_rows = xdoc.DocumentElement.SelectSingleNode("./values/rows").SelectNodes("./row");
				// All persons are loaded once into plist, and each row is matched to its stored
				// person by DatabaseId. Then the person element's existing user attribute is
				// overwritten with the row's user, and that person is saved on its own.
				foreach (System.Xml.XmlNode n in nlst_rows) {
					string dbId = n.SelectSingleNode("./person_database_id").InnerText;
					DbHandler.DbResultObject dro = plist.Find(x => x.DatabaseId.Equals(dbId));
					dro.Document.DocumentElement.SelectSingleNode("./person").Attributes["user"].Value = n.SelectSingleNode("./user").InnerText;

					// Nach dem Setzen des Users auf Datei speichern
					dbHandler.savePerson(dro.Document, dbId);
				}
			}
		}


		/// <summary>
		/// A contract of the person loaded in the tree is copied, either into the same person or
		/// into another person picked in the wizard. Copying needs a loaded tree and at least one
		/// contract.
		/// </summary>
		private void doCopy() {
			savePerson();
			// An empty tree means no person is loaded to copy from.
			if (!(treeView.Nodes.Count > 0)) {
				string msg = "Bitte laden Sie zunächst den Vertragsnehmer in den linken Navigationsbereich für welchen ";
				msg += "der Vertrag kopiert werden soll.";
				System.Windows.Forms.MessageBox.Show(this, msg, "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				return;
			}
			// With no contracts under the loaded person there is nothing to copy, so the wizard is
			// not opened.
			if (TreeHandler.collectVertraege().Count == 0) {
				string msg = "Der von Ihnen ausgewählte Vertragsnehmer hat keine Verträge zum Kopieren.";
				System.Windows.Forms.MessageBox.Show(this, msg, "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				return;
			}
			WizzardHandler whdl = new WizzardHandler();
			// Besides the id, the person's display text is passed so the wizard can show the name.
			whdl.DicExtraData.Add("preselected_person", TreeHandler.getSelectedPerson().DatabaseId);
			whdl.DicExtraData.Add("preselected_person_name", TreeHandler.getSelectedPerson().Text);
			if (TreeHandler.getSelectedVertrag() != null) {
				whdl.DicExtraData.Add("preselected_vertrag", TreeHandler.getSelectedVertrag().DatabaseId);
			}

			System.Xml.XmlDocument xdoc = whdl.createAndShowWizzard(WizzardHandler.EnumWizzardType.eCopy, WizzardHandler.EnumWizzardSubType.eNone);
			if (xdoc != null) {
				// The source is always the tree's selected person, not a value from the wizard.
				string id_source = TreeHandler.getSelectedPerson().DatabaseId;

				string id_vertrag = xdoc.DocumentElement.SelectSingleNode("./values/selected_vertrag/vertrag").Attributes["id"].InnerText;

				string id_target = null;
				// A missing selected_person node leaves id_target null, which means the copy goes
				// into the source person.
				if (xdoc.DocumentElement.SelectSingleNode("./values/selected_person/database_id") != null) {
					id_target = xdoc.DocumentElement.SelectSingleNode("./values/selected_person/database_id").InnerText;
				}

				this.Cursor = Cursors.WaitCursor;
				// Both persons are read fresh from storage through dbHandler, not from the tree.
				System.Xml.XmlDocument xdoc_source = dbHandler.getPerson(id_source);
				System.Xml.XmlDocument xdoc_target = null;
				if (!string.IsNullOrEmpty(id_target)) {
					xdoc_target = dbHandler.getPerson(id_target);
				}
				// Vertrag herausfischen aus der originalen Person heraus.
				System.Xml.XmlNode nd_vertrag = xdoc_source.DocumentElement.SelectSingleNode("./person/vertrag[@id='" + id_vertrag + "']").Clone();

				// ID des Vertrags ändern
				nd_vertrag.Attributes["id"].InnerText = Guid.NewGuid().ToString();

				// Vertrag auf Datei-Ebene durchsuchen
				System.Xml.XmlNodeList nlst_file_document_store = nd_vertrag.SelectNodes("//file_document_store");
				// Each non-empty file_document_store value is replaced with what
				// DokumentHandler.doMakeDuplicate returns for it, and empty entries are left as
				// they are.
				if (nlst_file_document_store.Count > 0) {

					DokumentHandler dhdl = new DokumentHandler();
					foreach (System.Xml.XmlNode n in nlst_file_document_store) {
						if (!string.IsNullOrEmpty(n.InnerText)) {
							n.InnerText = dhdl.doMakeDuplicate(n.InnerText);
						}
					}
				}

				// The new pos is the count of contracts before appending, plus one. For example, a
				// person with 3 contracts gives the copy pos 4.
				int cnt = 0;
				// Without a target, the clone already belongs to xdoc_source and is appended there
				// directly.
				if (xdoc_target == null) {
					cnt = xdoc_source.DocumentElement.SelectNodes("./person/vertrag").Count;
					nd_vertrag.Attributes["pos"].InnerText = (cnt + 1).ToString();
					xdoc_source.DocumentElement.SelectSingleNode("./person").AppendChild(nd_vertrag);
					// Nun die root_person wieder speichern
					dbHandler.savePerson(xdoc_source, id_source);
				} else {
					cnt = xdoc_target.DocumentElement.SelectNodes("./person/vertrag").Count;
					nd_vertrag.Attributes["pos"].InnerText = (cnt + 1).ToString();
					// The clone belongs to xdoc_source, so it must be imported into xdoc_target
					// before it can be appended to the target person.
					System.Xml.XmlNode nd_import = xdoc_target.ImportNode(nd_vertrag, true);
					xdoc_target.DocumentElement.SelectSingleNode("./person").AppendChild(nd_import);
					// Nun die root_person wieder speichern
					dbHandler.savePerson(xdoc_target, id_target);
				}

				// Both views are refreshed; id_target is null for a copy within the same person.
				AssignHandler bhdl = new AssignHandler();
				bhdl.doActualTreeView(TreeHandler, dbHandler, id_source, id_target);
				bhdl.doActualGesamtliste((PanelBase) pnlWork.Controls[0], id_source, id_target);
				// For a same-person copy the new contract is selected at once. For another person,
				// the user is asked whether to load that person; Yes clears the tree, loads the
				// target and selects the copy.
				if (string.IsNullOrEmpty(id_target)) {
					// Nun muss noch die Baumansicht aufgefrischt werden.
					TreeHandler.selectVertrag(nd_vertrag.Attributes["id"].InnerText);

					string msg = "Das Duplikat des Vertrags wurde erfolgreich angelegt.";
					System.Windows.Forms.MessageBox.Show(this, msg, "TELRENOR Vertragsverwaltung", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				} else {
					string strPerson = new TextComposer().composePerson(xdoc_target.DocumentElement.SelectSingleNode("./person"));
					string msg = "Die Kopie des Vertrags wurde zum Vertragsnehmer '" + strPerson + "' hinzugefügt.\n\n";
					msg += "Möchten Sie den neuen Vertrag gleich laden?";
					if (System.Windows.Forms.MessageBox.Show(this, msg, "TELRENOR Vertragsverwaltung", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
						TreeHandler.clear();
						loadPersonFromXml(xdoc_target, id_target, false);

						TreeHandler.selectVertrag(nd_vertrag.Attributes["id"].InnerText);
					}
				}
				// The person loaded at this point, which is the source or the target, is saved
				// again.
				savePerson();
				this.Cursor = Cursors.Default;
			}
		}


		/// <summary>
		/// The license type is remembered before the upgrade wizard runs. The title and the ribbon
		/// entries are then refreshed. If the type changed, the program closes and restarts. The
		/// finally block resets the cursor on every path, including the return and exceptions.
		/// </summary>
		private void doLizenzUpgrade() {
			WizzardHandler whdl = new WizzardHandler();
			try {
				EnumLizenzType old_liztype = MyGlobal.Lizenz.Lizenz.LizType;
				whdl.createAndShowWizzard(WizzardHandler.EnumWizzardType.eLizUpgrade, WizzardHandler.EnumWizzardSubType.eNone);
				this.Text = this.composeTitle();
				checkShowLizUpgrade();
				checkShowVNUser();
				if (old_liztype != MyGlobal.Lizenz.Lizenz.LizType) {
					string msg = "Ihre Lizenz wurde erfolgreich aktualisiert." + System.Environment.NewLine + System.Environment.NewLine;
					msg += "Um die Lizenzeinstellungen zu übernehmen wird TELRENOR Vertragsverwaltung beendet und automatisch neu gestartet.";
					System.Windows.Forms.MessageBox.Show(this, msg, "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					// The restart starts the delayed starter from the application directory,
					// passing the executable path and delay=2000 as arguments, and then ends the
					// program.
					Close();
					// Programm verzögert neu starten
					Process.Start(Path.Combine(Sys.getApplicationPath(), "TelreNorDelayedStarter.exe"), "exe=" + System.Windows.Forms.Application.ExecutablePath + " delay=2000");
					Starter.endProgram();
					return;
				}
				// int.MinValue in _demo_remaining_days means the remaining demo days are unknown,
				// and then no day count is added to the title.
				if (MyGlobal.Lizenz.Lizenz.LizType == EnumLizenzType.eDemo && _demo_remaining_days != int.MinValue) {
					this.Text = this.composeTitle() + " (noch " + _demo_remaining_days.ToString() + " Tage lauffähig)";
				}
			} finally {
				this.Cursor = Cursors.Default;
			}
		}


		private void showMessages(MessageHandler mhdl = null) {
			// Callers may hand in an existing MessageHandler; without one, a new handler is
			// created for this call.
			MessageHandler hdl = mhdl ?? new MessageHandler();
			hdl.showAllMessages();
		}


		private void showSingleMessage(MessageHandler.VvwMessageOnClient msg, MessageHandler mhdl = null) {
			// As in showMessages, a new MessageHandler is created when none is passed in.
			MessageHandler hdl = mhdl ?? new MessageHandler();
			hdl.showSingleMessage(msg);
		}


		/// <summary>
		/// Switching users needs at least two users. For eMandant and eDemo licenses, the see_all
		/// right is compared before and after the login dialog to decide how the views change.
		/// </summary>
		private void changeUser() {
			List<DbHandler.DbResultObject> list_users = dbHandler.getAllUsers();
			if (list_users.Count < 2) {
				string msg = "Sie haben bisher nur einen Benutzer für TELRENOR Vertragsverwaltung angelegt.\n";
				msg += "Ein Wechsel des Benutzers ist daher nicht möglich.\n\n";
				msg += "Neue Benutzer legen Sie über den Menüpunkt \"Extras - Benutzer/Parameter - Benutzer \" an.";
				System.Windows.Forms.MessageBox.Show(this, msg, "Information", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
				return;
			}
			bool old_see_all = false;
			bool new_see_all = false;
			if (MyGlobal.Lizenz.Lizenz.LizType == EnumLizenzType.eMandant || MyGlobal.Lizenz.Lizenz.LizType == EnumLizenzType.eDemo) {
				// The old user's right is read through a new DbHandler on MyGlobal.dbFilename,
				// before the login dialog changes actualUser.
				DbHandler.DbResultObject xml = new DbHandler(MyGlobal.dbFilename).getUser(MyGlobal.actualUser);
				old_see_all = xml.Document.DocumentElement.SelectSingleNode("./user/rights/see_all").InnerTextAsBool();
			}
			DlgLogin dlg = new DlgLogin {CameFromChangeUser = true};
			// Only OK applies the switch; the dialog is disposed whatever the result.
			if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {
				// Titel neu setzen
				this.Text = this.composeTitle();
				if (MyGlobal.Lizenz.Lizenz.LizType == EnumLizenzType.eDemo && _demo_remaining_days != int.MinValue) {
					this.Text = this.composeTitle() + " (noch " + _demo_remaining_days.ToString() + " Tage lauffähig)";
				} else {
					this.Text = this.composeTitle();
				}
				// The new user is written into the config as LastUser.
				MyGlobal.config.Config.LastUser = MyGlobal.actualUser;
				MyGlobal.config.writeConfig();
				if (MyGlobal.Lizenz.Lizenz.LizType == EnumLizenzType.eMandant || MyGlobal.Lizenz.Lizenz.LizType == EnumLizenzType.eDemo) {
					DbHandler.DbResultObject xml_new = new DbHandler(MyGlobal.dbFilename).getUser(MyGlobal.actualUser);
					new_see_all= xml_new.Document.DocumentElement.SelectSingleNode("./user/rights/see_all").InnerTextAsBool();
					// For example, old false and new true with the list panel shown reloads the
					// list, while old true and new true leaves it as it is.
					if (new_see_all) {
						if (pnlWork.Controls.Count > 0 && pnlWork.Controls[0] is PanelGesamtliste) {
							if(old_see_all != new_see_all) {
								// Benutzer wurde gewechselt -> Gesamtliste nachladen
								showGesamtliste();
							}
						}
					}
					else {
						// Baumansicht löschen
						this.mnuTreeViewClear_Click(null, EventArgs.Empty);
					}
				}
			}
			dlg.Dispose();
			dlg = null;
		}

		private void wantsFullVersion() {
			// The dialog is shown modally and disposed right after it closes.
			DlgDemoWantsFullVersion frm = new DlgDemoWantsFullVersion();
			frm.ShowDialog(this);
			frm.Dispose();
			frm = null;
		}


		protected override void WndProc(ref System.Windows.Forms.Message m) {
			if (!DesignMode) {
				base.WndProc(ref m);
				// Maximize and restore do not raise ResizeEnd, so it is raised here after the base
				// handling, letting layout code in that handler run for these changes as well. The
				// low four bits of the command are the system's own and are masked off.
				if (m.Msg == WM_SYSCOMMAND) {
					if (((long)m.WParam & 0xFFF0) == SC_MAXIMIZE || ((long)m.WParam & 0xFFF0) == SC_RESTORE) {
						OnResizeEnd(EventArgs.Empty);
					}
				}
			}
		}


		private void rbStartCmdSave_ItemClick(object sender, ItemClickEventArgs e) {
			rbMain.Focus();
			savePerson();
		}

		/// <summary>
		/// The enabled states are recomputed each time the context menu opens, so its entries match
		/// the current selection.
		/// </summary>
		private void mnuContext_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
			checkEnabled();
		}

		private void neuePersonErfassenToolStripMenuItem_Click(object sender, System.EventArgs e) {
			// A false result from VersionHandler.checkPerson stops the new person from being
			// created.
			if (!new VersionHandler().checkPerson()) {
				return;
			}
			addPerson(null, null, true);
		}


		private void neuenVertragErfassenToolStripMenuItem_Click(object sender, System.EventArgs e) {
			showVertragSelection();
		}


		private void cmdAdd_Click(object sender, System.EventArgs e) {
			// The add menu opens above and to the right, at the mouse position given relative to
			// cmdAdd.
			mnuContext.Show(cmdAdd, cmdAdd.PointToClient(Control.MousePosition), ToolStripDropDownDirection.AboveRight);
		}


		private void cmdDelete_Click(object sender, System.EventArgs e) {
			// Without a selected node, nothing is asked or deleted.
			if (treeView.SelectedNode == null) {
				return;
			}
			MyTreeNode mtn = (MyTreeNode)treeView.SelectedNode;
			string msg = "";
			// A person node deletes the holder with all its contracts, while any other node
			// deletes only the selected contract; the warning text differs to match.
			if (mtn.ItemType == EnumItemType.ePerson) {
				msg = "Möchten Sie den Vertragsnehmer und alle dem Vertragsnehmer zugeordneten Verträge aus Ihrem Datenbestand löschen? \n\n";
				msg += "Falls Sie nur einen andere Vertragsnehmer in die Baumansicht laden möchten, so klicken Sie bitte auf \"Gesamtliste\" ";
				msg += "und laden Sie hier den gewünschten Vertragsnehmer.";
			} else {
				msg = "Möchten Sie den ausgewählten Vertrag unwiederbringlich aus Ihrem Datenbestand löschen?";
			}
			if (MessageBox.Show(this, msg, "Entfernen", MessageBoxButtons.YesNo, MessageBoxIcon.Stop) == System.Windows.Forms.DialogResult.Yes) {
				// Vertrag vom Client entfernen
				if (mtn.ItemType == EnumItemType.ePerson) {
					// Das gesamte Verzeichnis zur person löschen
					dbHandler.deletePerson(mtn.DatabaseId);
					// Nach dem Löschen der Person, wird mit showGesamtliste() die Liste wieder neu aufgebaut.
					showGesamtliste();
					// After a person is deleted in storage, the list is rebuilt and the node
					// leaves the tree. A contract is only removed from the tree, and the following
					// savePerson writes the person without it.
					removeFromTree(mtn, false);
				} else {
					removeFromTree(mtn, false);
					// Person aktualisieren
					savePerson();
				}
			}
		}


		private void rbStartCmdNewPerson_ItemClick(object sender, ItemClickEventArgs e) {
			neuePersonErfassenToolStripMenuItem_Click(null, System.EventArgs.Empty);
		}

		private void rbStartCmdNewVertrag_ItemClick(object sender, ItemClickEventArgs e) {
			neuenVertragErfassenToolStripMenuItem_Click(null, System.EventArgs.Empty);
		}

		private void rbStartCmdOpen_ItemClick(object sender, ItemClickEventArgs e) {
			showGesamtliste();
		}

		/// <summary>
		/// Unsaved data is stored without asking first; only then is the user asked whether to end
		/// the program.
		/// </summary>
		private void rbStartCmdEnd_ItemClick(object sender, ItemClickEventArgs e) {
			// Ist noch etwas nicht gespeichert?
			if (hasSomethingToStore()) {
				doStore();
			}
			string msg = "TELRENOR Vertragsverwaltung beenden?";
			if (MessageBox.Show(msg, "TELRENOR Vertragsverwaltung", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes) {
				// Jetzt die letzte Konfiguration von Fenster und Baumansicht in XML sichern
				saveWindowConfiguration();
				saveTreeviewConfiguration();
				MyGlobal.config.writeConfig();
				// The flag tells FrmMain_FormClosing that storing was already handled here, so it
				// skips its own store check; the window and tree configuration are still written
				// again there.
				_cameFromCloseButton = true;
				Close();
			}
		}

		private void treeView_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Delete works only while cmdDelete is enabled. Ctrl+F10 opens the tree menu at the
			// top-left corner of the selected node. Insert creates a person in an empty tree and a
			// contract otherwise.
			if (e.KeyCode == Keys.Delete && cmdDelete.Enabled) {
				cmdDelete_Click(null, System.EventArgs.Empty);
			} else if (e.Control && e.KeyCode == Keys.F10) {
				// Kontextmenu anzeigen
				if (treeView.SelectedNode != null) {
					Point p = new Point(treeView.SelectedNode.Bounds.X, treeView.SelectedNode.Bounds.Y);
					mnuContextTreeView.Show(treeView, p);
				}
			} else if (e.KeyCode == Keys.Insert && cmdAdd.Enabled) {
				// Je nachdem: Neue Person oder neuer Vertrag
				if (treeView.Nodes.Count == 0) {
					neuePersonErfassenToolStripMenuItem_Click(null, System.EventArgs.Empty);
				} else {
					neuenVertragErfassenToolStripMenuItem_Click(null, System.EventArgs.Empty);
				}
			}
		}

		private void treeView_Click(object sender, System.EventArgs e) {
			// The node is found by hit-testing the current mouse position. Its panel is loaded
			// before the node becomes selected, and checkEnabled then updates the commands.
			TreeViewHitTestInfo hit = treeView.HitTest(treeView.PointToClient(Control.MousePosition));
			if (hit.Node != null) {
				MyTreeNode mtn = (MyTreeNode)hit.Node;
				panelHandler.loadPanelInPnlWork(mtn);
				treeView.SelectedNode = hit.Node;
				checkEnabled();

				// In three-level mode, a click on the image of a category node toggles that node
				// between expanded and collapsed.
				if (MyGlobal.config.Config.TreeViewThreeLevels) {
					if (((MyTreeNode)hit.Node).isCategoryNode) {
						if (hit.Location == TreeViewHitTestLocations.Image) {
							if (hit.Node.IsExpanded) {
								hit.Node.Collapse();
							} else {
								hit.Node.Expand();
							}
						}
					}

				}
			}
		}


		/// <summary>
		/// The config values are captured before the dialog opens so that, after OK, only the
		/// settings that changed trigger their follow-up work.
		/// </summary>
		private void rbOptionenCmdParameter_ItemClick(object sender, ItemClickEventArgs e) {
			this.Cursor = Cursors.WaitCursor;
			bool old_termin_boot = MyGlobal.config.Config.TerminerinnerungComputerstart;
			bool old_islog_available = LogHandler.getInstance().IsLogAvailable;
			bool old_tabpage_symbols = MyGlobal.config.Config.TabPageSymbols;
			bool old_threelevels_mode = MyGlobal.config.Config.TreeViewThreeLevels;

			DlgParameter dlg = new DlgParameter();
			// Das Property "Users" wird benötigt, um in den Benutzerprofilen die Verzeichnisnameänderung
			// mit aueführen zu können.
			dlg.Users = dbHandler.getAllUsers();
			if (dlg.ShowDialog(this) == System.Windows.Forms.DialogResult.OK) {

				// A changed data path makes the old dbHandler point at the wrong place, so it is
				// recreated before users are written.
				if (dlg.HasChangedDatapath) {
					// Da das Datenverzeichnis geändert wurde, muss das dbHanlder-Object neu geholt werden
					dbHandler = new DbHandler(MyGlobal.dbFilename);
				}

				// 1. Benutzer auf Datei speichern. Zumindest in die aktuell (in den Optionen angegebene) user-Datei.
				dbHandler.writeAllUsers(dlg.Users);
				// 2. Die User-Liste für die Lizenzbestimmung unter Windows geben lassen. Es darf niemand angezeigt werden, der als "isDeleted" gekennzeichnet ist.
				RestoreFromExternHandler rfdhdl = new RestoreFromExternHandler();
				// After the users are written, the external users file is created. The config then
				// drops deleted users and renames changed ones.
				rfdhdl.createExternUsersFile();
				// Die gelöschten Benutzer aus dem config.xml entfernen.
				MyGlobal.config.deleteDeletedUsersConfig(dlg.ListDeletedUsers);
				// Alle geänderten Benutzernamen in der Konfigurationsdatei austauschen
				MyGlobal.config.changeChangedUsersConfig(dlg.ListChangedUsers);
				// Hat der angemeldete Benutzer seinen Namen geändert, gilt sofort der neue Name.
				foreach (string change in dlg.ListChangedUsers) {
					// Each entry has the form "old|new". For example, "A|B" while A is logged in
					// changes the title text, actualUser and LastUser to B.
					string[] names = change.Split('|');
					if (names[0].Equals(MyGlobal.actualUser)) {
						this.Text = this.Text.Replace("(Aktueller Benutzer: " + names[0] + ")", "(Aktueller Benutzer: " + names[1] + ")");
						MyGlobal.actualUser = names[1];
						MyGlobal.config.Config.LastUser = names[1];
					}
				}
				MyGlobal.config.writeConfig();

				// 3. Die Verzeichnisse der Benutzer jetzt noch ändern.
				MandantenHandler mhdl = new MandantenHandler();
				// The user directories are renamed or removed only after the config has been
				// written.
				mhdl.removeDeletedUsers(dlg.ListDeletedUsers);
				mhdl.changeUsername(dlg.ListChangedUsers);

				if (dlg.IsLogActivated != old_islog_available) {
					LogHandler lhdl = LogHandler.getInstance();
					// Turning logging off deletes the control file. Turning it on sets the log
					// level to eAll and creates the control file.
					if (!dlg.IsLogActivated) {
						lhdl.deleteControlFile();
						lhdl.IsLogAvailable = false;
					} else {
						lhdl.IsLogAvailable = dlg.IsLogActivated;
						lhdl.LogLevel = LogHandler.EnumLogLevel.eAll;
						lhdl.createControlFile(true, LogHandler.EnumLogLevel.eAll);
					}
				}
				if (MyGlobal.config.Config.TabPageSymbols != old_tabpage_symbols) {
					// Each PanelBase whose first child is a TabControl rechecks its input, so a
					// new symbol setting takes effect at once.
					foreach (Control panel in pnlWork.Controls) {
						if (panel is Panels.PanelBase && panel.Controls.Count > 0) {
							if (panel.Controls[0] is TabControl) {
								((PanelBase) panel).checkForInput((TabControl) panel.Controls[0]);
							}
						}
					}
				}
				if (MyGlobal.config.Config.TreeViewThreeLevels != old_threelevels_mode) {
					if (treeView.Nodes.Count > 0) {

						// Das TreeView neu aufbauen. Aktuell geladene Person anzeigen.
						savePerson();
						bool new_threelevels_mode = MyGlobal.config.Config.TreeViewThreeLevels;
						// The selected contract is read while the flag still holds the old mode,
						// which matches the tree's current layout; the new mode is restored right
						// after.
						MyGlobal.config.Config.TreeViewThreeLevels = old_threelevels_mode;
						var tn_with_config = TreeHandler.getSelectedVertrag();
						MyGlobal.config.Config.TreeViewThreeLevels = new_threelevels_mode;

						MyTreeNode tn = TreeHandler.getSelectedPerson();
						if (tn != null && tn.DatabaseId != null) {
							// The person is looked up by its masked id, and the first result is
							// loaded into the tree in the new layout.
							DbHandler.DbResultObject dbro = dbHandler.getAllPersonen("WHERE id = '" + dbHandler.maskId(tn.DatabaseId) + "'", null, null, null, true)[0];
							loadPersonFromXml(dbro.Document, dbro.DatabaseId, false);
							// Nun auf den zuletzt ausgewählten Vertrag gehen.
							if (tn_with_config != null) {
								if (tn_with_config.DatabaseId != null) {
									// The previously selected contract is selected again by its
									// GUID.
									TreeHandler.selectVertrag(new Guid(tn_with_config.DatabaseId));
								}
							}
						}
					}
				}
			} else {
				// The data path can change even when the dialog is cancelled, so dbHandler is
				// recreated in that case too.
				if (dlg.HasChangedDatapath) {
					// Da das Datenverzeichnis geändert wurde, muss das dbHanlder-Object neu geholt werden
					dbHandler = new DbHandler(MyGlobal.dbFilename);
				}
			}
			dlg.Dispose();
			dlg = null;
			this.Cursor = Cursors.Default;
		}


		private void FrmMain_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
			// When the end command started the close, storing was already handled there and is
			// skipped here. The window and tree configuration are saved on every close.
			if (!_cameFromCloseButton) {
				// Ist noch etwas nicht gespeichert?
				if (hasSomethingToStore()) {
					doStore();
				}
			}
			// Die letzte Konfiguration von Fenster und Baumansicht in XML sichern
			saveWindowConfiguration();
			saveTreeviewConfiguration();
			MyGlobal.config.writeConfig();
		}


		private void rbStartCmdTermine_ItemClick(object sender, ItemClickEventArgs e) {
			showTerminUebersicht();
		}


		private void rbHilfeCmdMibelixInet_ItemClick(object sender, ItemClickEventArgs e) {
			// Process.Start with a web address opens it through the shell's default handler.
			System.Diagnostics.Process.Start("https://www.vendor.example");
		}

		private void rbHilfeCmdFernwartung_ItemClick(object sender, ItemClickEventArgs e) {
			string appPath = Sys.getApplicationPath();
			// The program named by MyConst.FILENAME_FERNWARTUNG is started from the application
			// directory.
			System.Diagnostics.Process.Start(System.IO.Path.Combine(appPath, MyConst.FILENAME_FERNWARTUNG));
		}

		private void rbHilfeCmdSystem_ItemClick(object sender, ItemClickEventArgs e) {
			// Das Assembly, in welcher diese Forms liegt, ist ja das Startassembly (die EXE-Datei)
			// Erstellen neues Dialogobjekt
			DlgSysInfo dlg = new DlgSysInfo();
			// Befüllen...
			dlg.ApplicationPath = Sys.getApplicationPath();
			dlg.DataPath = Sys.getDataPath();
			// -- Assembly = this
			dlg.AssemblyName = Assembly.GetEntryAssembly().GetName().Name;
			dlg.MyIcon = this.Icon;
			dlg.AppType = Misc.DlgSysInfo.DlgSysInfo.EnumAppType.eClient;
			// Anzeigen
			dlg.ShowDialog(this);
			// Löschen...
			dlg.Dispose();
			dlg = null;
		}

		private void rbHilfeCmdSystemErweitert_ItemClick(object sender, ItemClickEventArgs e) {
			// Without the key (no msinfo, e.g. under Mono) nothing is started.
			object strMsInfoPath = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Shared Tools\MSINFO")?.GetValue("Path");
			// The registry value must be non-empty and name an existing file before anything is
			// started.
			if (strMsInfoPath != null) {
				string strMsInfoFile = strMsInfoPath.ToString();
				if (string.IsNullOrEmpty(strMsInfoFile)) {
					return;
				}
				if (!File.Exists(strMsInfoFile)) {
					return;
				}
				Process.Start(strMsInfoFile);
			}
		}

		private void rbStartCmdErinnerungen_ItemClick(object sender, ItemClickEventArgs e) {
			// The reminders are shown with false as the argument.
			showTerminErinnerungen(false);
		}
	}
}
