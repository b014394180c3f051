/*
 * Converts between the program's enum values and German display texts, and between
 * payment-interval words and month counts. Item types and categories become text by dropping the
 * first character of the enum name, with explicit texts where a name cannot hold spaces, hyphens
 * or umlauts. The reverse methods check those explicit texts first and otherwise put the "e"
 * prefix back and call Enum.Parse, so a display text changed in one direction must still be
 * matched in the other. The class also supplies a keyword string per item type, labels for license
 * types, and interval words in the exact spelling the two month-count methods compare against. No
 * method keeps state between calls.
 */
using TelreNor.Classes;
using System;

namespace TelreNor.Helper
{
    /// <summary>
    /// The class has no fields, so each method's result depends only on its argument, and any
    /// instance gives the same answers as any other.
    /// </summary>
    public class MapHelper
    {
		/// <summary>
		/// Builds the display text for an item type. It starts from the enum name without its first
		/// character and then replaces that default for the types listed below. Types not listed
		/// keep the stripped name, so a type whose name already reads correctly needs no branch
		/// here.
		/// </summary>
		public string mapItemTypeToString(MyEnums.EnumItemType itemType)
		{
			// Default text: the enum name minus its first character, so eStreaming gives
			// "Streaming". For a numeric value with no enum name, ToString yields digits and this
			// drops the first digit instead.
			var itemTypeString = itemType.ToString().Substring(1);
			// Each branch tests a different value, so their order does not change the result. Any
			// text set here must also be reachable from mapStringToItemType, which compares
			// against this method's output.
			if (itemType == MyEnums.EnumItemType.eKfzVersicherung)
			{
				itemTypeString = "Kfz Versicherung";
			}
			else if (itemType == MyEnums.EnumItemType.eHaftpflichtversicherungPrivat)
			{
				itemTypeString = "Haftpflichtversicherung Privat";
			}
			else if (itemType == MyEnums.EnumItemType.eKrankenversicherungGesetzlich)
			{
				itemTypeString = "Krankenversicherung Gesetzlich";
			}
			else if (itemType == MyEnums.EnumItemType.eKrankenversicherungAusland)
			{
				itemTypeString = "Krankenversicherung Ausland";
			}
			else if (itemType == MyEnums.EnumItemType.eKrankenversicherungPrivat)
			{
				itemTypeString = "Krankenversicherung Privat";
			}
			else if (itemType == MyEnums.EnumItemType.eAuslaendischesAusweisdokument)
			{
				itemTypeString = "Ausländisches Ausweisdokument";
			}
			else if (itemType == MyEnums.EnumItemType.eTelefonInternet)
			{
				// Parts are joined with " - " (space, hyphen, space). The reverse lookup uses an
				// exact comparison, so this spacing is part of the value callers must pass back.
				itemTypeString = "Telefon - Internet";
			}
			else if (itemType == MyEnums.EnumItemType.ePayTv)
			{
				itemTypeString = "Pay-TV";
			}
			else if (itemType == MyEnums.EnumItemType.eSonstigesDokument)
			{
				itemTypeString = "Sonstiges Dokument";
			}
			else if (itemType == MyEnums.EnumItemType.eSonstigeMitgliedschaft)
			{
				itemTypeString = "Sonstige Mitgliedschaft";
			}
			else if (itemType == MyEnums.EnumItemType.eSonstigesMedienAbo)
			{
				itemTypeString = "Sonstiges Medien-Abo";
			}
			else if (itemType == MyEnums.EnumItemType.eSonstigeVersicherung)
			{
				itemTypeString = "Sonstige Versicherung";
			}
			else if (itemType == MyEnums.EnumItemType.eKfzSteuer)
			{
				itemTypeString = "Kfz Steuer";
			}
			else if (itemType == MyEnums.EnumItemType.eSonstigesBankgeschaeft)
			{
				itemTypeString = "Sonstiges Bankgeschäft";
			}
			else if (itemType == MyEnums.EnumItemType.eSonstigerVersorgungsvertrag)
			{
				itemTypeString = "Sonstiger Versorgungsvertrag";
			}
			else if (itemType == MyEnums.EnumItemType.eSonstigeAbgabe)
			{
				itemTypeString = "Sonstige Abgabe";
			}
			else if (itemType == MyEnums.EnumItemType.eSonstigerKommunikationsvertrag)
			{
				itemTypeString = "Sonstiger Kommunikationsvertrag";
			}
			else if (itemType == MyEnums.EnumItemType.eGebaeudeversicherung || itemType == MyEnums.EnumItemType.eBerufsunfaehigkeitsversicherung)
			{
				// Replace works on the already stripped name and changes every "ae" it finds:
				// "Gebaeudeversicherung" becomes "Gebäudeversicherung", and
				// "Berufsunfaehigkeitsversicherung" becomes "Berufsunfähigkeitsversicherung".
				itemTypeString = itemTypeString.Replace("ae", "ä");
			}
			else if (itemType == MyEnums.EnumItemType.eFuehrerschein)
			{
				// "Fuehrerschein" becomes "Führerschein". Every "ue" in the name is replaced, not
				// just the first one.
				itemTypeString = itemTypeString.Replace("ue", "ü");
			}
			else if (itemType == MyEnums.EnumItemType.ePerson)
			{
				// This is the only branch whose text has nothing in common with the enum name. The
				// reverse method accepts both "Vertragsnehmer" and "Person".
				itemTypeString = "Vertragsnehmer";
			}
			else if (itemType == MyEnums.EnumItemType.eKfzLeasingvertrag)
			{
				itemTypeString = "Kfz Leasingvertrag";
			}
			else if (itemType == MyEnums.EnumItemType.eMobilvertragTelefonInternet)
			{
				itemTypeString = "Mobilvertrag - Telefon - Internet";
			}
			else if (itemType == MyEnums.EnumItemType.eMobilvertragInternet)
			{
				itemTypeString = "Mobilvertrag - Internet";
			}
			else if (itemType == MyEnums.EnumItemType.eMobilvertragTelefon)
			{
				itemTypeString = "Mobilvertrag - Telefon";
			}
			else if (itemType == MyEnums.EnumItemType.eUnfallversicherungPrivat)
			{
				itemTypeString = "Unfallversicherung Privat";
			}
			else if (itemType == MyEnums.EnumItemType.eRentenversicherungPrivat)
			{
				itemTypeString = "Rentenversicherung Privat";
			} 
			else if (itemType == MyEnums.EnumItemType.eRentenversicherungFondsgebunden)
			{
				itemTypeString = "Rentenversicherung Fondsgebunden";
			}
			else if (itemType == MyEnums.EnumItemType.eWebdiensteEmail)
			{
				itemTypeString = "Webdienste - E-Mail";
			}
			else if (itemType == MyEnums.EnumItemType.eMobilitaetsvertrag)
			{
				itemTypeString = "Mobilitätsvertrag";
			}
			else if (itemType == MyEnums.EnumItemType.eBonusheftZahnarzt)
			{
				itemTypeString = "Bonusheft Zahnarzt";
			}
			else if (itemType == MyEnums.EnumItemType.eSoftwareApps)
			{
				itemTypeString = "Software und Apps";
			}
			// Types that match no branch return the stripped name from the first step without
			// change.
			return itemTypeString;
		}

		/// <summary>
		/// Turns a display text back into an item type. Every type given its own text in
		/// mapItemTypeToString has a check here. Each check calls that method, so the texts are
		/// defined in one place. The comparison is exact and case-sensitive, and the checks run one
		/// after another until one matches, so the cost grows with the position of the match.
		/// </summary>
		public MyEnums.EnumItemType mapStringToItemType(string value)
		{
			// A null value throws NullReferenceException here, before any comparison can succeed.
			if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eKfzVersicherung)))
			{
				return MyEnums.EnumItemType.eKfzVersicherung;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eKrankenversicherungGesetzlich)))
			{
				return MyEnums.EnumItemType.eKrankenversicherungGesetzlich;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eKrankenversicherungPrivat)))
			{
				return MyEnums.EnumItemType.eKrankenversicherungPrivat;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eAuslaendischesAusweisdokument)))
			{
				return MyEnums.EnumItemType.eAuslaendischesAusweisdokument;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eGebaeudeversicherung)))
			{
				return MyEnums.EnumItemType.eGebaeudeversicherung;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eBerufsunfaehigkeitsversicherung)))
			{
				return MyEnums.EnumItemType.eBerufsunfaehigkeitsversicherung;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eFuehrerschein)))
			{
				return MyEnums.EnumItemType.eFuehrerschein;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eTelefonInternet)))
			{
				return MyEnums.EnumItemType.eTelefonInternet;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.ePayTv)))
			{
				return MyEnums.EnumItemType.ePayTv;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eSonstigeMitgliedschaft)))
			{
				return MyEnums.EnumItemType.eSonstigeMitgliedschaft;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eSonstigeVersicherung)))
			{
				return MyEnums.EnumItemType.eSonstigeVersicherung;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eSonstigerVersorgungsvertrag)))
			{
				return MyEnums.EnumItemType.eSonstigerVersorgungsvertrag;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eSonstigesBankgeschaeft)))
			{
				return MyEnums.EnumItemType.eSonstigesBankgeschaeft;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eSonstigesMedienAbo)))
			{
				return MyEnums.EnumItemType.eSonstigesMedienAbo;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eStreaming)))
			{
				return MyEnums.EnumItemType.eStreaming;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eKfzLeasingvertrag)))
			{
				return MyEnums.EnumItemType.eKfzLeasingvertrag;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eRentenausweis)))
			{
				return MyEnums.EnumItemType.eRentenausweis;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eHeiratsurkunde)))
			{
				return MyEnums.EnumItemType.eHeiratsurkunde;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eSterbeurkunde)))
			{
				return MyEnums.EnumItemType.eSterbeurkunde;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eGrundsteuer)))
			{
				return MyEnums.EnumItemType.eGrundsteuer;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eKfzSteuer)))
			{
				return MyEnums.EnumItemType.eKfzSteuer;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eAbfallentsorgung)))
			{
				return MyEnums.EnumItemType.eAbfallentsorgung;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eMobilvertragTelefonInternet)))
			{
				return MyEnums.EnumItemType.eMobilvertragTelefonInternet;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eMobilvertragInternet)))
			{
				return MyEnums.EnumItemType.eMobilvertragInternet;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eMobilvertragTelefon)))
			{
				return MyEnums.EnumItemType.eMobilvertragTelefon;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eInternet)))
			{
				return MyEnums.EnumItemType.eInternet;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eTelefon)))
			{
				return MyEnums.EnumItemType.eTelefon;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eMietvertrag)))
			{
				return MyEnums.EnumItemType.eMietvertrag;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eHaftpflichtversicherungPrivat)))
			{
				return MyEnums.EnumItemType.eHaftpflichtversicherungPrivat;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eKrankenversicherungAusland)))
			{
				return MyEnums.EnumItemType.eKrankenversicherungAusland;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eSonstigesDokument)))
			{
				return MyEnums.EnumItemType.eSonstigesDokument;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eUnfallversicherungPrivat)))
			{
				return MyEnums.EnumItemType.eUnfallversicherungPrivat;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eSonstigeAbgabe)))
			{
				return MyEnums.EnumItemType.eSonstigeAbgabe;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eSonstigerKommunikationsvertrag)))
			{
				return MyEnums.EnumItemType.eSonstigerKommunikationsvertrag;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eRechtsschutzversicherung)))
			{
				return MyEnums.EnumItemType.eRechtsschutzversicherung;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eRentenversicherungPrivat)))
			{
				return MyEnums.EnumItemType.eRentenversicherungPrivat;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eRentenversicherungFondsgebunden)))
			{
				return MyEnums.EnumItemType.eRentenversicherungFondsgebunden;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eHundesteuer)))
			{
				return MyEnums.EnumItemType.eHundesteuer;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eImpfbuch)))
			{
				return MyEnums.EnumItemType.eImpfbuch;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eReiseversicherung)))
			{
				return MyEnums.EnumItemType.eReiseversicherung;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eWebdiensteEmail)))
			{
				return MyEnums.EnumItemType.eWebdiensteEmail;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eMobilitaetsvertrag)))
			{
				return MyEnums.EnumItemType.eMobilitaetsvertrag;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eBonusheftZahnarzt)))
			{
				return MyEnums.EnumItemType.eBonusheftZahnarzt;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eSoftwareApps)))
			{
				return MyEnums.EnumItemType.eSoftwareApps;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eRentenbescheid)))
			{
				return MyEnums.EnumItemType.eRentenbescheid;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eAutomobilclub)))
			{
				return MyEnums.EnumItemType.eAutomobilclub;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.eKaufvertrag)))
			{
				return MyEnums.EnumItemType.eKaufvertrag;
			}
			else if (value.Equals(this.mapItemTypeToString(MyEnums.EnumItemType.ePerson)))
			{
				return MyEnums.EnumItemType.ePerson;
			}
			else
			{
				// Fallback for texts that are not a custom display text. It rebuilds an enum name,
				// so both stripped names such as "Streaming" and full names such as "eStreaming"
				// resolve.
				var parseValue = "";
				// The prefix is added only when the text does not already start with a lowercase
				// "e". A full enum name is therefore passed to Enum.Parse unchanged, and a
				// stripped name gains the prefix exactly once.
				if (!value.StartsWith("e")) {
					parseValue += "e";
				}
				parseValue += value;
				// Enum.Parse is case-sensitive here. An unknown text such as "Unbekannt" becomes
				// "eUnbekannt" and throws ArgumentException. The ASCII spelling
				// "Gebaeudeversicherung" also resolves, because it becomes the real member name
				// "eGebaeudeversicherung".
				return (MyEnums.EnumItemType)Enum.Parse(typeof(MyEnums.EnumItemType), parseValue);
			}
		}

		/// <summary>
		/// Display text for a category. eVersorgungAbgaben gets a text with spaces. Every other
		/// category is its enum name without the first character, the same rule as the item-type
		/// default.
		/// </summary>
		public string mapCategoryToString(MyEnums.EnumCategoryType category)
		{
			return category == MyEnums.EnumCategoryType.eVersorgungAbgaben
				? "Versorgung und Abgaben"
				: category.ToString().Substring(1);
		}

		/// <summary>
		/// Reverse of mapCategoryToString: "Versorgung und Abgaben" gives eVersorgungAbgaben, any
		/// other category is parsed from its plain enum name.
		/// </summary>
		public MyEnums.EnumCategoryType mapStringToCategory(string category)
		{
			// This check must come before parsing. The text contains spaces, so it could never be
			// parsed as an enum name.
			if (category.Equals(this.mapCategoryToString(MyEnums.EnumCategoryType.eVersorgungAbgaben)))
			{
				return MyEnums.EnumCategoryType.eVersorgungAbgaben;
			}
			// Puts the prefix back the same way as the item-type fallback, so "eX" and "X" both
			// resolve to the same category.
			if (!category.StartsWith("e"))
			{
				category = "e" + category;
			}
			// Throws ArgumentException when no category has the rebuilt name. The match is
			// case-sensitive.
			return (MyEnums.EnumCategoryType)Enum.Parse(typeof(MyEnums.EnumCategoryType), category);
		}

		/// <summary>
		/// Returns the first letter after the prefix, in upper case: eKfzVersicherung gives "K".
		/// Different types can share a letter, for example eKfzSteuer also gives "K", so the result
		/// is not a unique key. ToUpper uses the current culture. A name shorter than two
		/// characters, such as a single-digit undefined value, makes Substring throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public string mapItemTypeToLetter(MyEnums.EnumItemType itemType)
		{
			return itemType.ToString().Substring(1, 1).ToUpper();
		}

		/// <summary>
		/// Returns a list of keywords joined by " - " that belong to an item type. Types with no
		/// case, for example ePerson, keep the initial empty string. The texts are fixed literals
		/// and do not depend on mapItemTypeToString.
		/// </summary>
		public string getDescription(MyEnums.EnumItemType itemType)
		{
			var description = "";
			switch (itemType)
			{
				case MyEnums.EnumItemType.eLebensversicherung:
					description = "RLV - Risikolebensversicherung - Risikozusatzversicherung - Kapital-LV - Kapitallebensversicherung - Kapitalanlage - BUZ - Berufsunfähigkeitzusatzversicherung ";
					break;
				case MyEnums.EnumItemType.eHaftpflichtversicherungPrivat:
					description = "Privathaftpflicht - Drohnenschutz - Glasversicherung - Gefälligkeitsschäden - Mietsachschäden - Schlüsselschäden";
					break;
				case MyEnums.EnumItemType.eKreditkarte:
					description = "American Express - Diners - Mastercard - Visa - Partnerkarte - Kartenbetrug - Kartensperrung - Missbräuchliche Abbuchung";
					break;
				case MyEnums.EnumItemType.eGirokonto:
					description = "Zahlungskonto - Zahlungsverkehr - Kontokorrentkonto - Privatkonto - Geschäftskonto - P-Konto - IBAN - Kontoführungsgebühr - Partnerkarte - Kontovollmacht - Kartensperrung - Missbräuchliche Abbuchung";
					break;
				case MyEnums.EnumItemType.eGebaeudeversicherung:
					description = "Brand - Feuerversicherung - Hagel - Sturm - Elementarschäden - Leitungswasser - Überschwemmung - Überspannungsschäden - Glasversicherung - Photovoltaikversicherung - Diebstahl - Raub - Vandalismus";
					break;
				case MyEnums.EnumItemType.eBausparvertrag:
					description = "Bausparen - Bausparkasse - BSV - Wohnriester - Wohnungsbauprämie - VL - VWL (Vermögenswirksame Leistungen)";
					break;
				case MyEnums.EnumItemType.eKfzVersicherung:
					description = "Autoversicherung - Kraftfahrtversicherung - Motorradversicherung - Auslandsschadenschutz - Fahrerschutzversicherung - Insassenunfallversicherung - Kfz-Haftpflichtversicherung - KASKO - Schutzbrief - Teilkasko - Teil-KASKO";
					break;
				case MyEnums.EnumItemType.eStromvertrag:
					description = "Stromliefervertrag - Stromversorgung - Ökotarif - Ökostrom - Zählerstand - Zählerstände";
					break;
				case MyEnums.EnumItemType.eGasvertrag:
					description = "Gasliefervertrag - Gasversorgung - Klimatarif - Ökotarif - Zählerstand - Zählerstände";
					break;
				case MyEnums.EnumItemType.eMobilvertrag:
					description = "Handytarif - Handyvertrag - Mobilfunkvertrag - Datenvolumen - Flatrate - Prepaid";
					break;
				case MyEnums.EnumItemType.eDarlehensvertrag:
					description = "Bankdarlehen - Hypothek - Immobilienkredit - Autokredit - Ratenkauf - Ratenkredit - Teilzahlungsdarlehen - Konsumentenkredit - Ratenzahlung - Sicherheiten";
					break;
				case MyEnums.EnumItemType.eSparkonto:
					description = "Sparbuch - SparCard - Sparbrief - Geldanlage -IBAN - Einlagensicherung - Kontovollmacht";
					break;
				case MyEnums.EnumItemType.eFestgeld:
					description = "Termingeld - Zeitgeld - Geldanlage - IBAN - Einlagensicherung";
					break;
				case MyEnums.EnumItemType.eTagesgeld:
					description = "Tagesgeldkonto - Termingeld - Geldanlage - IBAN - Einlagensicherung";
					break;
				case MyEnums.EnumItemType.eWertpapierdepot:
					description = "Aktiendepot - Anlagekonto - Investmentfonds - ETF - Kapitalanlage - Vermögensanlage - Wertpapierdepotkonto - Sparplan - Vollmachten - Entnahmeplan - VWL - Online-Depot";
					break;
				case MyEnums.EnumItemType.eBerufsunfaehigkeitsversicherung:
					description = "Berufsunfähigkeitsrente - BU-Versicherung - Erwerbsminderungsrente - Invaliditätsabsicherung";
					break;
				case MyEnums.EnumItemType.eUnfallversicherungPrivat: 
					description = "Private Unfallversicherung - Insassenunfallversicherung - Kinder-Invaliditäts-Zusatzversicherung - Kinderunfallversicherung - Krankenhaustagegeld - Krankentagegeld - Seniorenunfallversicherung - Unfallrente";
					break;
				case MyEnums.EnumItemType.eKrankenversicherungGesetzlich:
					description = "Gesetzliche Krankenkasse - Gesetzliche Krankenversicherung - Gesundheitskarte - GKV - Verordnungen";
					break;
				case MyEnums.EnumItemType.eKrankenversicherungPrivat:
					description = "Private Krankenversicherung - PKV - Europäische Krankenversicherung - EUKV - Substitutive Krankenversicherung - Vollversicherung - Krankenhaustagegeld - Krankentagegeld";
					break;
				case MyEnums.EnumItemType.eKrankenzusatzversicherung:
					description = "Private Krankenzusatzversicherung - Nicht-substitutive Krankenversicherung - Krankenhaustagegeld - Krankentagegeld";
					break;
				case MyEnums.EnumItemType.eZahnzusatzversicherung:
					description = "Zahnarztversicherung - Zahnarztzusatzversicherung";
					break;
				case MyEnums.EnumItemType.eKrankenversicherungAusland:
					description = "Auslandskrankenversicherung - Krankenrücktransport - Langzeitreisekrankenversicherung - Reisekrankenversicherung - Urlaubskrankenversicherung";
					break;
				case MyEnums.EnumItemType.eWasserversorgung:
					description = "Wasserliefervertrag - Wasserversorgung - Abwasser - Betriebswasser - Niederschlagswasser - Schmutzwasser - Trinkwasser - Ökotarif - Zählerstand - Zählerstände";
					break;
				case MyEnums.EnumItemType.ePersonalausweis:
					description = "Identitätskarte - Lichtbildausweis - PA - Einwohnermeldeamt - Bürgeramt";
					break;
				case MyEnums.EnumItemType.eReisepass:
					description = "Dienstpass - Diplomatenpass - Nationalpass - Visum - Visa  - Einwohnermeldeamt - Bürgeramt";
					break;
				case MyEnums.EnumItemType.eAuslaendischesAusweisdokument:
					description = "Ausländischer Personalausweis - Ausländischer Reisepass - Ausländischer Reiseausweis - Aufenthaltserlaubnis - Aufenthaltskarte - Aufenthaltstitel - Fiktionsbescheinigung - Botschaft - Konsulat";
					break;
				case MyEnums.EnumItemType.eFuehrerschein:
					description = "Fahrerlaubnis - Führerausweis - Fahrerlaubnisklassen - Internationaler Führerschein - Lenkberechtigung";
					break;
				case MyEnums.EnumItemType.eKfzLeasingvertrag:
					description = "Auto-Abo - Auto Leasing - All-inklusive-Leasing - Finanzierungsleasing - Full-Service-Leasing - Kilometerleasing  - Mietkauf - Restwertleasing - Wartung - Serviceleistungen";
					break;
				case MyEnums.EnumItemType.eAllergiepass:
					description = "Allergieausweis - Anaphylaxiepass";
					break;
				case MyEnums.EnumItemType.eGeburtsurkunde:
					description = "Geburtsschein - Abstammungsurkunde - Standesamt - Stammbuch";
					break;
				case MyEnums.EnumItemType.eHeiratsurkunde:
					description = "Eheurkunde - Lebenspartnerschaftsurkunde - Standesamt - Stammbuch";
					break;
				case MyEnums.EnumItemType.eOrganspendeausweis:
					description = "Organspendekarte - Spendekarte";
					break;
				case MyEnums.EnumItemType.eRentenausweis:
					description = "Rentnerausweis - Rentenversicherungsnummer";
					break;
				case MyEnums.EnumItemType.eSterbeurkunde:
					description = "Totenschein - Todesbescheinigung - Standesamt - Stammbuch";
					break;
				case MyEnums.EnumItemType.eTestament:
					description = "Erbe - Erbfall - Erbvertrag - Letztwillige Verfügung - Letzter Wille";
					break;
				case MyEnums.EnumItemType.eSonstigesDokument:
					description = "Freie Erfassung - Dokument - Beleg - Nachweis";
					break;
				case MyEnums.EnumItemType.eAbfallentsorgung:
					description = "Abfallgebühren - Müllgebühren - Müllentsorgung -  Restmüll - Biotonne - Papiertonne";
					break;
				case MyEnums.EnumItemType.eSonstigerVersorgungsvertrag:
					description = "Freie Erfassung - Energie - Versorgung";
					break;
				case MyEnums.EnumItemType.eSportstudio:
					description = "Fitnessstudio - Fitnesscenter - z. B. McFIT - clever fit -  Fitx - Fitness First - Kieser Training - Easyfitness - Injoy";
					break;
				case MyEnums.EnumItemType.eVerein:
					description = "Freizeitverein - Gesellschaftsverein - Musikverein - Sozialer- und Rettungsverein - Sportverein - Tier- und Naturschutzverein";
					break;
				case MyEnums.EnumItemType.eSonstigeMitgliedschaft:
					description = "Freie Erfassung - Mitglied - Teilnahme - Teilnehmer";
					break;
				case MyEnums.EnumItemType.eInternet:
					description = "Internetanschluss - Internet-by-Call - Internettarif - Internetprovider - Internetzugang - Mobiles Internet - Surfstick - Webstick - 1&1 (IONOS) - Magenta - Telekom - Vodafone";
					break;
				case MyEnums.EnumItemType.eMobilvertragInternet:
					description = "Handytarif - Handyvertrag - Mobilfunkvertrag - Internetanschluss - Internet-by-Call - Internettarif - Internetprovider - Internetzugang - Mobiles Internet - Flatrate - Prepaid - Surfstick - Webstick - Kabelanschluss - TV - 1&1 (IONOS) - Magenta - Telekom - Vodafone";
					break;
				case MyEnums.EnumItemType.eMobilvertragTelefon:
					description = "Festnetz - Handytarif - Handyvertrag - Mobilfunkvertrag - Datenvolumen - Flatrate - Prepaid";
					break;
				case MyEnums.EnumItemType.eMobilvertragTelefonInternet:
					description = "Festnetz - Handytarif - Handyvertrag - Mobilfunkvertrag - Internetanschluss - Internet-by-Call - Internettarif - Internetprovider - Internetzugang - Mobiles Internet - Flatrate - Prepaid - Surfstick - Webstick - Kabelanschluss - TV - 1&1 (IONOS) - Magenta - Telekom - Vodafone";
					break;
				case MyEnums.EnumItemType.ePayTv:
					description = "Bezahlfernsehen - 1&1 (IONOS) - Amazon Prime Video - iTunes - Kabel - Maxdome - Netflix - Sky - Telekom";
					break;
				case MyEnums.EnumItemType.eStreaming:
					description = "Livestream - Mediathek - Online-Videothek - Streaming Portal - Amazon Prime Video - Chili - Cineplex - Deezer - Home - freenet Video - Google Play Video - Spotify - iTunes Video - netflix -  videociety - Videoload - Videobuster - YouTube";
					break;
				case MyEnums.EnumItemType.eTelefon:
					description = "Festnetz - Telefonvertrag";
					break;
				case MyEnums.EnumItemType.eTelefonInternet:
					description = "Festnetz - Internetanschluss - Internet-by-Call - Internettarif - Internetprovider - Internetzugang - Mobiles Internet - Surfstick - Webstick - TV - 1&1 (IONOS) - Magenta - Telekom - Vodafone";
					break;
				case MyEnums.EnumItemType.eZeitschrift:
					description = "Journal - Magazin - Digitale Zeitschrift - E-Journal - eJournal - Elektronische Zeitschrift - Onlinemagazin - Printmedium - Zeitschriftenabo";
					break;
				case MyEnums.EnumItemType.eZeitung:
					description = "Tageszeitung - Wochenzeitung - Digitale Zeitung - E-Paper - ePaper - Zeitungsabo";
					break;
				case MyEnums.EnumItemType.eSonstigesMedienAbo:
					description = "Freie Erfassung - Medium - Presse";
					break;
				case MyEnums.EnumItemType.eGrundsteuer:
					description = "Immobilie - Grundstück - Bodenzins - Einheitswert";
					break;
				case MyEnums.EnumItemType.eKfzSteuer:
					description = "Kraftfahrzeugsteuer - Auto - Motorrad - LKW - Hänger";
					break;
				case MyEnums.EnumItemType.eHausratversicherung:
					description = "Hausratsversicherung - Brand - Feuerversicherung - Hagel - Sturm - Elementarschäden - Leitungswasser - Überschwemmung - Überspannungsschäden - Glasversicherung  - Photovoltaikversicherung - Einbruchdiebstahl - Raub - Vandalismus - Fahrradversicherung";
					break;
				case MyEnums.EnumItemType.eSonstigeVersicherung:
					description = "Freie Erfassung - Versicherung - Versicherungsvertrag";
					break;
				case MyEnums.EnumItemType.eSonstigesBankgeschaeft:
					description = "Freie Erfassung - Bank - Kreditinstitut - Sparkasse";
					break;
				case MyEnums.EnumItemType.eMietvertrag:
					description = "Mieter - Vermieter - Immobilie - Haus - Wohnung - Garage - Garten - Halle - Wohnen - Kaution - Übergabeprotokoll";
					break;
				case MyEnums.EnumItemType.eSonstigeAbgabe:
					description = "Freier Vertrag - Abgabe - Steuer";
					break;
				case MyEnums.EnumItemType.eSonstigerKommunikationsvertrag:
					description = "Freie Erfassung - Kommunikation - Telekommunikation";
					break;
				case MyEnums.EnumItemType.eRechtsschutzversicherung:
					description = "Berufsrechtsschutz - Mieterrechtsschutz - Mietrechtsschutz - Verkehrsrechtsschutz - Vermieterrechtsschutz - Rechtschutzversicherung";
					break;
				case MyEnums.EnumItemType.eRentenversicherungPrivat:  
					description = "Zusatzrente - Privatrente - Riester-Rente - Rürup-Rente";
					break;
				case MyEnums.EnumItemType.eRentenversicherungFondsgebunden:  
					description = "Fondsgebundene Rentenversicherung - Fondsgebundene Riester-Rente - Investmentfonds - ETF";
					break;
				case MyEnums.EnumItemType.eHundesteuer:
					description = "Hundemarke - Gemeindesteuer - Örtliche Steuer";
					break;
				case MyEnums.EnumItemType.eImpfbuch:
					description = "Impfausweis - Impfpass - Impfungen";
					break;
				case MyEnums.EnumItemType.eReiseversicherung:
					description = "Reiserücktrittsversicherung - Reiseabbruchversicherung - Reisegepäckversicherung - Reisekostenversicherung - Reisekostenzusatzversicherung - Reisekrankenversicherung";
					break;
				case MyEnums.EnumItemType.eWebdiensteEmail:
					description = "Mailanbieter - Webservice - Webhosting - Webspace - Cloudanbieter - Server - Hosting - Servermiete - Providerkosten - Internetdomain - Virtual Private Network (VPN)";
					break;
				case MyEnums.EnumItemType.eMobilitaetsvertrag:
					description = "Bahncard - Jahreskarte - Monatskarte – Wochenkarte - Jobticket - Schülerkarte - Semesterticket - Seniorenticket - Sozialticket - ÖPNV - Öffentlicher Personennahverkehr - Verkehrsmittel - Bus - Schwebebahn - Stadtbahn - Straßenbahn - U-Bahn – Zug";
					break;
				case MyEnums.EnumItemType.eBonusheftZahnarzt:
					description = "Zahnarztbonusheft - Zahnarztheft";
					break;
				case MyEnums.EnumItemType.eRundfunkbeitrag:
					description = "Beitragsservice - Rundfunkgebühr - GEZ - Fernsehen - Radio - Öffentlich-Rechtliche";
					break;
				case MyEnums.EnumItemType.eSoftwareApps:
					description = "App-Vertrag - IT-Vertrag - Lizenzkosten - Nutzungsvertrag - Softwareabo - Softwarelizenz - Softwarevertrag - Softwarewartung - Wartungsvertrag - Antivirus - Spiel - Online-Dating";
					break;
				case MyEnums.EnumItemType.eRentenbescheid:
					description = "Rentenanpassungsmitteilung - Rentenauskunft - Auslandsrente - Renteninformation - Erwerbsminderungsrente - Pension - Hinterbliebenenrente - Regelaltersrente - Witwenrente";
					break;
				case MyEnums.EnumItemType.eAutomobilclub:
					description = "ACE - ADAC - AVD - BAVC - KS - VCD - Pannenhilfe";
					break;
				case MyEnums.EnumItemType.eKaufvertrag:
					description = "Bestellung - Lieferung - Garantie - Gewährleistung - Rücksendung - Haushaltsgeräte - Unterhaltungselektronik";
					break; 
			}
			// Every ampersand is doubled after the switch, so all cases are treated alike: "A&B"
			// is returned as "A&&B". Code that compares or stores the result must expect the
			// doubled form.
			description = description.Replace("&", "&&");
			return description;
		}
		
		/// <summary>
		/// Gives the number of months between two payments for an interval word: "jährlich" gives
		/// 12 and "zweimonatlich" gives 2. The match is exact and case-sensitive and needs the
		/// umlaut, so "jaehrlich" or "Jährlich" returns -1, like any unknown word. A null argument
		/// throws NullReferenceException.
		/// </summary>
		public int mapIntervallToMonthCount(string intervall)
		{
			if (intervall.Equals("jährlich"))
			{
				return 12;
			}
			else if (intervall.Equals("halbjährlich"))
			{
				return 6;
			}
			else if (intervall.Equals("vierteljährlich"))
			{
				return 3;
			}
			else if (intervall.Equals("monatlich"))
			{
				return 1;
			}
			else if (intervall.Equals("zweimonatlich"))
			{
				return 2;
			}
			else return -1;
		}

		/// <summary>
		/// Gives the number of payments per year for the same interval words. For each known word,
		/// its result times mapIntervallToMonthCount's result is 12: for "vierteljährlich" that is
		/// 4 × 3 = 12, and for "zweimonatlich" it is 6 × 2 = 12. Unknown words return -1, which
		/// callers have to check before using the value as a divisor or factor.
		/// </summary>
		public int mapIntervallToDeviderMonthCount(string intervall)
		{
			if (intervall.Equals("jährlich"))
			{
				return 1;
			}
			else if (intervall.Equals("halbjährlich"))
			{
				return 2;
			}
			else if (intervall.Equals("vierteljährlich"))
			{
				return 4;
			}
			else if (intervall.Equals("monatlich"))
			{
				return 12;
			}
			else if (intervall.Equals("zweimonatlich"))
			{
				return 6;
			}
			else return -1;
		}

		/// <summary>
		/// Display label for a license type. Any value without a case returns the empty starting
		/// string.
		/// </summary>
		public string mapLizenzTypeToString(MyEnums.EnumLizenzType lizType)
		{
			var typeStr = "";
			switch (lizType)
			{
				case MyEnums.EnumLizenzType.eDemo:
					typeStr = "Demoversion";
					break;
				case MyEnums.EnumLizenzType.ePrivate:
					typeStr = "Private Version";
					break;
				case MyEnums.EnumLizenzType.eFamily:
					typeStr = "Family Version";
					break;
				case MyEnums.EnumLizenzType.eMandant:
					typeStr = "Mandant Version";
					break;
				case MyEnums.EnumLizenzType.eComputerbild2021:
					typeStr = "Computerbild-Version";
					break;
				case MyEnums.EnumLizenzType.ePCWelt2021:
					typeStr = "PC-Welt Version";
					break;
			}
			return typeStr;
		}

		/// <summary>
		/// Maps an evaluation type to an interval word spelled exactly as the month-count methods
		/// expect, so the result can be passed straight to them. For example, eKostenProJahr gives
		/// "jährlich", which leads to 12 months and 1 payment. No case produces "zweimonatlich",
		/// and any other value returns the empty string.
		/// </summary>
		public string mapAuswertungsTypeToIntervall(MyEnums.EnumAuswertungsart type)
		{
			var intervall = "";
			switch (type)
			{
				case MyEnums.EnumAuswertungsart.eKostenProMonat:
					intervall = "monatlich";
					break;
				case MyEnums.EnumAuswertungsart.eKostenProVierteljahr:
					intervall = "vierteljährlich";
					break;
				case MyEnums.EnumAuswertungsart.eKostenProHalbjahr:
					intervall = "halbjährlich";
					break;
				case MyEnums.EnumAuswertungsart.eKostenProJahr:
					intervall = "jährlich";
					break;
			}
			return intervall;
		}

		/// <summary>
		/// Reads the text as an integer month count. int.Parse throws FormatException for
		/// non-numeric text, ArgumentNullException for null and OverflowException for values
		/// outside the int range. Surrounding whitespace is accepted.
		/// </summary>
		public string mapBancoTurnusToIntervall(string turnus)
		{
			// "3" gives "vierteljährlich", and mapIntervallToMonthCount turns that back into 3.
			// "2" has no case here, even though "zweimonatlich" exists elsewhere in this class.
			switch(int.Parse(turnus))
			{
				case 1:
					return "monatlich";
				case 3:
					return "vierteljährlich";
				case 6:
					return "halbjährlich";
				case 12:
					return "jährlich";
			}
			// Any number without a case, such as 2 or 24, ends here. Passing this result to
			// mapIntervallToMonthCount or mapIntervallToDeviderMonthCount gives -1.
			return "";
		}
	}
}
