// Bare declarations owned by issue 9 (reports). Not done.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using TelreNor.Classes;
using TelreNor.Panels;

namespace TelreNor.Handler
{
    public class ReportingHandler
    {
        public void doBuild(MyEnums.EnumAuswertungsart art, List<XmlDocument> persons, string vertragIds, bool onlyLaufende, string prioritaet) { throw new NotImplementedException(); }
    }
}

namespace TelreNor.Builders
{
    public class RowBuilderReportingVertraege
    {
        public bool onlyLaufendeVertraege;
    }
}
