/*
 * Lists meter readings, the zaehlerstand children of an XML node, sorted by reading date. Each
 * reading gets one row with a meter icon chosen by the contract type and four text columns. Once
 * all rows exist, computeVerbrauch groups them by meter number and writes the consumption since
 * the previous reading of the same meter into a cell. The unit comes from the type passed to the
 * constructor, unless a reading carries its own unity element. createRow, refreshRowContentFromTag
 * and computeVerbrauch all read the XmlNode kept in each row's Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using TelreNor.Controls;
using TelreNor.Creators;
using TelreNor.Misc.Classes4All;
using TelreNor.Misc.CtlMiscThings;
using TelreNor.Properties;
using static TelreNor.Controls.CtlRow;

namespace TelreNor.Builders
{
    public class RowBuilderZaehlerstaende : RowBuilderBase
    {
        public enum EnumType { eStrom, eGas, eWasser, eSonstigerEnergievertrag }
        private new const string SELECTION_COLOR = "#10aef8";

        private RowBuilderZaehlerstaende() { }

        /// <summary>
        /// These are defaults only: the public constructor sets _type from its argument, and its
        /// switch assigns _unity for every defined enum value.
        /// </summary>
        private EnumType _type = EnumType.eGas;
        private string _unity = "kWh";

        public RowBuilderZaehlerstaende(CtlSpecialList ctl, EnumType type) : base(ctl)
        {
            ctl.createHeading("Zählerstände", Color.Black, Color.LightGray);

            _type = type;

            // Gas and water share cubic metres. The other-contract type has no default unit, so
            // its readings show a unit only when they carry a unity element.
            switch (type)
            {
                case EnumType.eStrom:
                    _unity = "kWh";
                    break;
                case EnumType.eGas:
                case EnumType.eWasser:
                    _unity = "m³";
                    break;
                case EnumType.eSonstigerEnergievertrag:
                    _unity = "";
                    break;
            }
        }

        public override void doBuildRows(XmlNode node)
        {
            CtlList.SuspendLayout();
            // Ascending date order matters, because computeVerbrauch compares each reading with
            // the one directly before it in the list.
            var list = node.SelectNodes("./zaehlerstand").SortByDate("ablesedatum", Enums.eSortDirection.ASCENDING);
            CtlList.Visible = false;

            for (var i = 0; i < list.Count; i++)
            {
                addRow(list[i]);
            }

            // This call comes after the loop because computeVerbrauch walks the rows of CtlList
            // and needs every reading of a meter to be present.
            computeVerbrauch();
            CtlList.refreshCountHeading();
            CtlList.Visible = true;
            CtlList.ResumeLayout();
        }

        public override void doBuildRowsCustomLoad(object obj)
        {
            throw new NotSupportedException();
        }

        public override void refreshRowContentFromTag(CtlRow row)
        {
            XmlNode n = (XmlNode)row.Tag;

            List<Column> list = new List<Column>
            {
                new Column()
                {
                    ColumnType=EnumColumnType.eText,
                    Text=createCol1Text(n)
                },
                new Column()
                {
                    ColumnType=EnumColumnType.eText,
                    Text=createCol2Text(n)
                },
                new Column()
                {
                    ColumnType=EnumColumnType.eText,
                    Text=createCol3Text(n)
                },
                new Column()
                {
                    ColumnType=EnumColumnType.eText,
                    Text=createCol4Text(n),
                    isToolTipColumn=true
                }
            };

            refreshRowContent(row, list);
        }

        protected override CtlRow createRow(XmlNode n)
        {
            Image img = null;
            // The icon is picked from _type; each enum value has a case, and img stays null for
            // any other value.
            switch (_type)
            {
                case EnumType.eGas:
                    img = Resources.zaehlerstand_gas;
                    break;
                case EnumType.eStrom:
                    img = Resources.zaehlerstand_strom;
                    break;
                case EnumType.eWasser:
                    img = Resources.zaehlerstand_wasser;
                    break;
                case EnumType.eSonstigerEnergievertrag:
                    img = Resources.zaehlerstand_sonstiger_energievertrag;
                    break;
            }

            var row = createRow(40, SELECTION_COLOR, n);
            row.addColumn(new Column()
            {
                ColumnType = EnumColumnType.eImage,
                Image = ImgCreator.createCircleImage(40, SELECTION_COLOR, null, new ImageCreator.ImageObject()
                {
                    Image = img
                })
            });
            row.addColumn(new Column()
            {
                PercentWidth = 25,
                Text = createCol1Text(n),
                Font = FontColBigAndBold
            });

            row.addColumn(new Column()
            {
                PercentWidth = 25,
                Text = createCol2Text(n),
                Font = CtlList.Font,
            });

            row.addColumn(new Column()
            {
                PercentWidth = 25,
                Text = createCol3Text(n),
                Font = CtlList.Font
            });

            row.addColumn(new Column()
            {
                isToolTipColumn = true,
                PercentWidth = 25,
                Text = createCol4Text(n),
                Font = CtlList.Font,
            });

            return row;
        }

        private string getUnity(XmlNode n)
        {
            string unity = _unity;

            // A unity child overrides the builder-wide unit for that one reading, taking its item
            // attribute; for example, <unity item="kWh"/> on a water reading shows kWh.
            if (n.SelectSingleNode("./unity") != null)
            {
                unity = n.SelectSingleNode("./unity").GetAttributeValueAsString("item");
            }

            return unity;
        }

        public string createCol1Text(XmlNode n)
        {
            return n.SelectSingleNode("./ablesedatum").InnerText;
        }

        public string createCol2Text(XmlNode n)
        {
            var val = n.SelectSingleNode("./zaehlerstand").InnerTextEx();
            var nr = n.SelectSingleNode("./zaehlernummer").InnerText;
            var s = val;
            // When the reading text is empty, that empty value is returned as it is, so the meter
            // number is not shown either.
            if (!string.IsNullOrEmpty(val))
            {
                s = "Zählerstand: ";
                s += n.SelectSingleNode("./zaehlerstand").InnerTextEx();
                s += " " + getUnity(n);

                // The meter number goes on a second line only when it has text.
                if (!string.IsNullOrEmpty(nr))
                {
                    s += System.Environment.NewLine;
                    s += "Zählernummer: " + nr;

                }
            }

            return s;
        }

        public string createCol3Text(XmlNode n)
        {
            // This text is always empty; computeVerbrauch later writes the consumption text into
            // the row through refreshSingleCell.
            return "";
        }

        public string createCol4Text(XmlNode n)
        {
            return n.SelectSingleNode("./bemerkung").InnerText;
        }

        /// <summary>
        /// Holds a snapshot of one reading for use inside computeVerbrauch only: the raw date and
        /// reading text, its row and its resolved unit.
        /// </summary>
        private class MyZaehlerstandObject
        {
            public string Datum { get; set; }
            public string Zaehlerstand { get; set; }
            public CtlRow Row { get; set; }
            public string Unity { get; set; }

        }

        public void computeVerbrauch()
        {
            Dictionary<string, List<MyZaehlerstandObject>> zaehlerDict = new Dictionary<string, List<MyZaehlerstandObject>>();

            // First pass: rows are grouped by the zaehlernummer text in list order, so each group
            // keeps the date order set by doBuildRows.
            for (int i = 0; i < CtlList.getRowCount(); i++)
            {
                XmlNode zEntry = (XmlNode)CtlList.getRow(i).Tag;
                string zaehlerNummer = zEntry.SelectSingleNode("./zaehlernummer").InnerText;
                if (!zaehlerDict.ContainsKey(zaehlerNummer))
                {
                    zaehlerDict.Add(zaehlerNummer, new List<MyZaehlerstandObject>());
                }

                zaehlerDict[zaehlerNummer].Add(new MyZaehlerstandObject
                {
                    Datum = zEntry.SelectSingleNode("./ablesedatum").InnerText,
                    Zaehlerstand = zEntry.SelectSingleNode("./zaehlerstand").InnerText,
                    Row = CtlList.getRow(i),
                    Unity = getUnity(zEntry)
                });
            }

            foreach (var pair in zaehlerDict)
            {
                // The loop starts at 1 because each reading is compared with its predecessor in
                // the same meter group; a group with a single reading produces no consumption.
                for (int i = 1; i < pair.Value.Count; i++)
                {
                    int current;
                    int before;
                    // Dots are removed before parsing, so "12.500" becomes 12500. If either value
                    // still does not parse as an int, the pair is skipped and the cell keeps its
                    // current text.
                    if (!int.TryParse(pair.Value[i].Zaehlerstand.Replace(".", ""), out current)
                        || !int.TryParse(pair.Value[i - 1].Zaehlerstand.Replace(".", ""), out before))
                    {
                        continue;
                    }
                    DateTime currentDateTime = DateTime.Parse(pair.Value[i].Datum);
                    DateTime beforeDateTime = DateTime.Parse(pair.Value[i - 1].Datum);

                    string unityCurrent = pair.Value[i].Unity;
                    string unityBefore = pair.Value[i-1].Unity;

                    // Example: a reading of 12.500 and one of 13.100 ten days later give tage = 10
                    // and verbrauch = 600, so the cell shows "Verbrauch: 600 kWh" with "innerhalb
                    // von 10 Tagen." on the next line. Days counts whole days only.
                    int tage = currentDateTime.Subtract(beforeDateTime).Days;
                    int verbrauch = current - before;
                    // Nothing is written for readings on the same day, for falling or unchanged
                    // counts, or when the two readings have different units.
                    if (tage > 0 && verbrauch > 0 && unityCurrent.Equals(unityBefore))
                    {
                        // The format {0:n0} adds the current culture's group separators and no
                        // decimals, so 1234 becomes 1,234 or 1.234 depending on the culture.
                        var s = "Verbrauch: " + string.Format("{0:n0}", verbrauch) + " " + unityCurrent + System.Environment.NewLine;
                        s += "innerhalb von " + tage.ToString() + " Tagen.";
                        refreshSingleCell(pair.Value[i].Row, 2, s);
                    }
                }

            }
        }
    }
}
