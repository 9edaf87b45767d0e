/*
 * Keeps a list of named folder entries and stores it as XML in auswahl.xml, a relative name
 * resolved against the current working directory. Load deserializes that file when it exists and
 * otherwise returns an empty list, and Save writes the whole list back. Eintrag pairs a display
 * name with a path and orders by name so the list can be sorted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace GarnoLin
{
    [XmlRoot("VerzeichnisAuswahl")]
    public class VerzeichnisAuswahl : List<Eintrag>
    {
        [XmlAttribute(AttributeName = "noNamespaceSchemaLocation", Namespace = "http://www.w3.org/2001/XMLSchema-instance")]
        public string NoNamespaceSchemaLocation = "http://schemas.example/GarnoLinVerzAuswahl.xsd";

        
        public static VerzeichnisAuswahl Load()
        {
            VerzeichnisAuswahl config;
            if (File.Exists(Filename()))
            {
                var loader = new XmlSerializer(CurrentType());
                using (StreamReader reader = File.OpenText(Filename()))
                {
                    // The cast holds because the serializer was built for this type; malformed XML
                    // makes Deserialize throw out of Load.
                    config = (VerzeichnisAuswahl)loader.Deserialize(reader);
                    reader.Close();
                }
                VersionsUpdate(config);
            }
            else
            {
                config = NewInstance();
            }
            return config;
        }

        private static void VersionsUpdate(VerzeichnisAuswahl gcsConfig)
        {
            // nicht benötigt
        }

        protected static VerzeichnisAuswahl NewInstance()
        {
            return new VerzeichnisAuswahl();
        }

        protected static string Filename()
        {
            return "auswahl.xml";
        }

        protected static Type CurrentType()
        {
            return typeof (VerzeichnisAuswahl);
        }

        public void Save()
        {
            var saver = new XmlSerializer(CurrentType());
            // CreateText truncates an existing file, so the current list replaces the earlier
            // contents.
            using (StreamWriter writer = File.CreateText(Filename()))
            {
                saver.Serialize(writer, this);
                writer.Close();
            }
        }
    }

    public class Eintrag : IComparable
    {
        public string Name;
        public string Pfad;

        public override string ToString()
        {
            return string.Format("{0} ({1})", Name, Pfad);
        }

        public int CompareTo(object obj)
        {
            // Orders by Name only, so List.Sort arranges entries by display name; anything that is
            // not an Eintrag counts as equal.
            return !(obj is Eintrag) ? 0 : Name.CompareTo(((Eintrag) obj).Name);
        }
    }
}
