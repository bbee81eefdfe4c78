using System;
using System.Collections.Generic;
using System.IO;

namespace SolneRix
{
    /// <summary>
    /// Lettura e scrittura di un file INI ([sezione] e chiave=valore). Sezioni e chiavi non
    /// distinguono maiuscole e minuscole; le righe che non vengono toccate restano come sono.
    /// </summary>
    public class ManagementINI
    {
        private string path;

        public ManagementINI(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// Restituisce "" se il file, la sezione o la chiave non esistono.
        /// </summary>
        public string ReadKey(string section, string key)
        {
            if (!File.Exists(path))
            {
                return "";
            }
            List<string> righe = new List<string>(File.ReadAllLines(path));
            int riga = TrovaChiave(righe, section, key);
            if (riga < 0)
            {
                return "";
            }
            return righe[riga].Substring(righe[riga].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Sostituisce il valore della chiave, oppure la aggiunge in fondo alla sezione, creando
        /// sezione e file se mancano.
        /// </summary>
        public void WriteFile(string section, string key, string value)
        {
            List<string> righe = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
            string nuova = key + "=" + value;
            int riga = TrovaChiave(righe, section, key);
            if (riga >= 0)
            {
                righe[riga] = nuova;
            }
            else
            {
                int inizio = righe.FindIndex(r => string.Equals(NomeSezione(r), section, StringComparison.OrdinalIgnoreCase));
                if (inizio < 0)
                {
                    righe.Add("[" + section + "]");
                    righe.Add(nuova);
                }
                else
                {
                    //inserisco dopo l'ultima riga non vuota della sezione
                    int fine = inizio;
                    for (int i = inizio + 1; i < righe.Count && NomeSezione(righe[i]) == null; i++)
                    {
                        if (righe[i].Trim() != "") fine = i;
                    }
                    righe.Insert(fine + 1, nuova);
                }
            }
            File.WriteAllLines(path, righe);
        }

        private static string NomeSezione(string riga)
        {
            string r = riga.Trim();
            if (r.StartsWith("[") && r.EndsWith("]"))
            {
                return r.Substring(1, r.Length - 2).Trim();
            }
            return null;
        }

        private static int TrovaChiave(List<string> righe, string section, string key)
        {
            bool inSezione = false;
            for (int i = 0; i < righe.Count; i++)
            {
                string sezione = NomeSezione(righe[i]);
                if (sezione != null)
                {
                    inSezione = sezione.Equals(section, StringComparison.OrdinalIgnoreCase);
                }
                else if (inSezione && righe[i].Contains("=") && righe[i].Substring(0, righe[i].IndexOf('=')).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
