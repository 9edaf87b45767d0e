using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using GarnoLin.Base;

namespace GarnoLin.Model
{
	/// <summary>
	/// Repräsentiert Kontostrukturdaten im .kmf-Format.
	/// </summary>
	public class Konto : IKonto
	{
		/// <summary>
		/// Shared by every Konto. GetValue, SetValue, KontoNr and the csv constructor all go
		/// through it, so it must be set before any of them runs. While it is null they throw
		/// NullReferenceException.
		/// </summary>
		private static KontoDatenfelder _kontoDatenfelder;
		internal static KontoDatenfelder KontoDatenfelder
		{ set { _kontoDatenfelder = value; } }

		/// <summary>
		/// Applied to all stored fields as format arguments. With two fields "00000" and
		/// "Kontorahmen ist nicht vorhanden oder leer." the default gives "00000 - Kontorahmen ist
		/// nicht vorhanden oder leer.".
		/// </summary>
		private static string _kontoFormat = ModelConst.KontoDarstellung;
		internal static string KontoFormat
		{ set { _kontoFormat = value; } }

		/// <summary>
		/// Built through the KontoIO constructor, not the csv one, so no SetValue runs. Type
		/// initialisation therefore does not depend on KontoDatenfelder having been set yet.
		/// </summary>
		public static readonly IKonto KontenrahmenNichtVorhanden = new Konto(new KontoIO(new[] { "00000", "Kontorahmen ist nicht vorhanden oder leer." }));

		/// <summary>
		/// Die Kontonummer in absoluter Form.
		/// </summary>
		public string KontoNr
		{ get { return GetValue(Constants.KontoDatenfelder.IndexOf("Konto_Nr")); } }

		/// <summary>
		/// Stk-Variante der Kontonummer, wenn vorhanden.
		/// </summary>
		public string Stk
		{ get { return _kontoIO.KontoKmf[Constants.KontoDatenfelder.IndexOf("STK")]; } }

		/// <summary>
		/// Art des Kontos: Aktivkonto, Passivkonto, Aufwand, Ertrag, 
		/// Zahlungskonto, Abschreibungskonto, Vorsteuer, Mehrwertsteuer.
		/// </summary>
		public string KontoArt
		{ get { return _kontoIO.KontoKmf[Constants.KontoDatenfelder.IndexOf("Konto_Art")]; } }

		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="Konto"/>-Klasse un weist ein KontoIO-Objekt zu.
		/// </summary>
		/// <param name="kontoIO">Das KontoIO-Objekt.</param>
		public Konto(KontoIO kontoIO)
		{
			_kontoIO = kontoIO;
		}

		private readonly KontoIO _kontoIO;

		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="Konto"/>-Klasse.
		/// Ein KontoIO-Objekt wird zugewiesen.
		/// </summary>
		/// <param name="csv">Kontodaten als csv-String.</param>
		public Konto(string[] csv)
			: this(new KontoIO(csv))
		{
			// Fields from index 2 on are rewritten through GetOptionWert of the shared field
			// table. Indices 0 and 1 are kept exactly as given.
			for (var i = 2; i < _kontoIO.KontoKmf.Count; i++)
			{
				SetValue(i, _kontoIO.KontoKmf[i]);
			}
		}

		/// <summary>
		/// Die Anzeigeform für das Listbox-Control (Listview).
		/// </summary>
		public override string ToString()
		{
			return string.Format(_kontoFormat, _kontoIO.KontoKmf.ToArray());
		}

		/// <summary>
		/// Der Hash-Wert basiert auf der Kontonummer.
		/// </summary>
		public override int GetHashCode()
		{
			// Reads through GetValue, so the shared field table is needed. Equals is not
			// overridden, so hash-based collections still match instances by reference.
			return KontoNr.GetHashCode();
		}

		/// <summary>
		/// Gibt den spezifischen Wert für einen Datenfeldindex zurück.
		/// </summary>
		/// <param name="index">Der Index des Datenfeldes.</param>
		public string GetValue(int index)
		{
			return _kontoDatenfelder.GetOptionName(index, _kontoIO.KontoKmf[index]);
		}

		/// <summary>
		/// Setzt den spezifischen Wert für einen Datenfeldindex.
		/// </summary>
		/// <param name="index">Der Index des Datenfeldes.</param>
		/// <param name="wert">Der Wert des Datenfeldes.</param>
		public void SetValue(int index, string wert)
		{
			_kontoIO.KontoKmf[index] = _kontoDatenfelder.GetOptionWert(index, wert);
		}

		/// <summary>
		/// Gibt alle Kontodatenfelder als semikolonsepariert Datensatz zurück.
		/// (für Debug-Kontrolle).
		/// </summary>
		public string GetKontoDatensatz()
		{
			return _kontoIO.ToString();
		}

		/// <summary>
		/// Gibt die gesamten Kontodaten als Xml zurück.
		/// </summary>
		public XElement GetKontoXml()
		{
			var kontoElement = new List<object>();

			// Only the first Constants.Kdf fields are written, named after
			// Constants.KontoDatenfelder. KontoKmf must hold at least that many entries.
			for (var i = 0; i < Constants.Kdf; i++)
			{
				kontoElement.Add(new XAttribute(Constants.KontoDatenfelder[i],
									_kontoIO.KontoKmf[i]));
			}

			return new XElement("Konto", kontoElement.ToArray());
		}
		/// <summary>
		/// Darstellung der Konto-Daten als übertragbarer Datensatz.
		/// </summary>
		/// <param name="strukturen">Struktur-Spalten im Datensatz.</param>
		public string GetKontoCsv(int[] strukturen)
		{
			return _kontoIO.GetKontoCsv(strukturen);
		}

		/// <summary>
		/// Erzeugt die Backupstruktur, wenn eine Strukturspalte im Datensatz vorhanden ist.
		/// </summary>
		/// <param name="strukturen">Struktur-Spalten im Datensatz.</param>
		public void SetPfadBackup(int[] strukturen)
		{
			_kontoIO.SetPfadBackup(strukturen);
		}

		/// <summary>
		/// Gibt die Kontostruktur für einen Datenfeldindex zurück.
		/// </summary>
		public IStrukturPfad GetStrukturPfad(int index)
		{
			return _kontoIO.GetStrukturPfad(index);
		}

		/// <summary>
		/// Setzt eine Kontostruktur für einen Datenfeldindex.
		/// </summary>
		public bool SetPfad(int index, IStrukturPfad pfad)
		{
			return _kontoIO.SetPfad(index, pfad);
		}

		/// <summary>
		/// Vereinigt alle gleichbezeichneten Felder in ein neues Konto zum Bearbeiten.
		/// Felder, die unterschiedlich sind, werden leer.
		/// </summary>
		/// <param name="auswahl">Liste der zu vereinigenden Konten.</param>
		/// <returns>Neues Konto zum Bearbeiten.</returns>
		public static List<string> KontenBearbeiten(List<IKonto> auswahl)
		{
			// Callers must handle null for a missing or empty selection.
			if (auswahl == null || auswahl.Count == 0) return null;

			// A copy, so comparing does not alter the first account. Every selected account, the
			// first included, is then compared into it.
			var kmf = new List<string>(((Konto)auswahl[0])._kontoIO.KontoKmf);

			foreach (Konto konto in auswahl)
			{
				konto._kontoIO.Compare(kmf);
			}
			return kmf;
		}

		public bool Where(string feld, string wert)
		{
			return true;
		}

		/// <summary>
		/// Schreibt alle gefüllten Datenfelder in das ausgewählte Konto.
		/// </summary>
		/// <param name="auswahl">Ausgewählte Konten.</param>
		/// <param name="updateKonto">Konto mit updatewürdigen Werten.</param>
		public static void Speichern(List<IKonto> auswahl, IKonto updateKonto)
		{
			// Both the update account and every selected entry must be Konto instances, otherwise
			// the casts throw InvalidCastException.
			var updateData = ((Konto)updateKonto)._kontoIO;

			foreach (Konto konto in auswahl)
			{
				konto._kontoIO.SetValues(updateData);
			}
		}

		#region Statusvariablen
		private bool _checked;
		public bool Checked
		{
			get { return _checked; }
			set { _checked = value; }
		}
		private bool _neu;
		public bool Neu
		{
			get { return _neu; }
			set { _neu = value; }
		}
		private bool _fehlerhaft;
		public bool Fehlerhaft
		{
			get { return _fehlerhaft; }
			set { _fehlerhaft = value; }
		}
		#endregion
	}
}
