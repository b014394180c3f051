using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using TelreNor.Controls;
using TelreNor.Creators;
using static TelreNor.Controls.CtlRow;

namespace TelreNor.Builders
{
    /// <summary>
    /// Basis der RowBuilder: baut aus den Zeilenknoten die Zeilen einer CtlSpecialList. Die
    /// abgeleitete Klasse wählt in doBuildRows die Knoten und legt in createRow(XmlNode) die
    /// Spalten einer Zeile an; addRow hängt die Zeile an die Liste.
    /// </summary>
    public abstract class RowBuilderBase
    {
        #region Instance declarations

        protected const string SELECTION_COLOR = "#10aef8";

        private CtlSpecialList _ctl;
        private ImageCreator _imgCreator;
        private Font _fontColBigAndBold;

        protected RowBuilderBase()
        {
        }

        /// <summary>
        /// Der Builder trägt sich als RowBuilder der Liste ein.
        /// </summary>
        public RowBuilderBase(CtlSpecialList ctl)
        {
            _ctl = ctl;
            ctl.RowBuilder = this;
        }

        #endregion

        #region Abstract methods

        /// <summary>
        /// node ist das Element, dessen Kinder die Zeilenknoten sind.
        /// </summary>
        public abstract void doBuildRows(XmlNode node);

        public abstract void doBuildRowsCustomLoad(object obj);

        /// <summary>
        /// Schreibt die Texte der Zeile neu aus ihrem Tag.
        /// </summary>
        public abstract void refreshRowContentFromTag(CtlRow row);

        protected abstract CtlRow createRow(XmlNode n);

        #endregion

        #region Getter/Setter

        protected CtlSpecialList CtlList
        {
            get { return _ctl; }
        }

        protected ImageCreator ImgCreator
        {
            get
            {
                if (_imgCreator == null)
                {
                    _imgCreator = new ImageCreator();
                }
                return _imgCreator;
            }
        }

        /// <summary>
        /// Schrift der ersten Textspalte: die Schrift der Liste, einen Punkt größer und fett.
        /// </summary>
        protected Font FontColBigAndBold
        {
            get
            {
                if (_fontColBigAndBold == null)
                {
                    _fontColBigAndBold = new Font(CtlList.Font.FontFamily, CtlList.Font.Size + 1f, FontStyle.Bold);
                }
                return _fontColBigAndBold;
            }
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// Leere Zeile (noch ohne Spalten und nicht in der Liste) mit dem Knoten n als Tag.
        /// </summary>
        protected CtlRow createRow(int height, string color, XmlNode n)
        {
            return new CtlRow(height, color) { Tag = n };
        }

        protected CtlRow addRow(XmlNode n)
        {
            CtlRow row = createRow(n);
            CtlList.addRow(row);
            return row;
        }

        /// <summary>
        /// Übernimmt die Texte von cols in die Textspalten der Zeile, der Reihe nach.
        /// </summary>
        protected void refreshRowContent(CtlRow row, List<Column> cols)
        {
            for (int i = 0; i < cols.Count; i++)
            {
                row.setColumnText(i, cols[i].Text);
            }
        }

        /// <summary>
        /// column zählt nur die Textspalten.
        /// </summary>
        protected void refreshSingleCell(CtlRow row, int column, string text)
        {
            row.setColumnText(column, text);
        }

        #endregion
    }
}
