/*
 * Keeps the client's local tables as JSON files in a db folder under
 * Application.persistentDataPath, with LitJson reading and writing them. The login, player and
 * Google purchase tables are loaded by their Query methods into public fields that callers change
 * in place and then save. Mail tables are not held in a field: each save or delete rereads the
 * whole file, edits the list and rewrites it. OnSavePlayerTable writes to the file of the pid
 * given to the last QueryPlayerTable, so that query must come first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LitJson;
using UnityEngine;

namespace db
{
    /// <summary>
    /// The local database: each table is a JSON file in Application.persistentDataPath/db. Query*
    /// reads a table into its field (m_login, m_player, m_google), OnSave* writes it back; mail
    /// tables are read and changed per call.
    /// </summary>
    public class UnityDBCS
    {
        private const string LOGIN_FILE = "login.json";
        private const string GOOGLEPAY_FILE = "googlepay.json";
        private const string COMMONMAIL_FILE = "commonmail.json";
        private const string SYSTEMMAIL_FILE = "systemmail.json";

        /// <summary>
        /// Created on the first GetInstance call; every caller after that shares the same table
        /// fields.
        /// </summary>
        private static UnityDBCS instance = null;

        public LoginTable m_login = new LoginTable();
        public PlayerTable m_player = new PlayerTable();
        public List<GooglePay> m_google = new List<GooglePay>();

        /// <summary>
        /// Set only by QueryPlayerTable; it stays 0 until then, so an earlier OnSavePlayerTable
        /// writes player_0.json.
        /// </summary>
        private ulong playerId = 0;

        public static UnityDBCS GetInstance()
        {
            if (instance == null)
            {
                instance = new UnityDBCS();
            }
            return instance;
        }

        /// <summary>
        /// Creates the table with a new guest account on first use.
        /// </summary>
        public void QueryLoginTable()
        {
            LoginTable table = Read<LoginTable>(LOGIN_FILE);
            m_login = table ?? new LoginTable();
            // A missing file gives a fresh table with a random 32-hex-digit account (Guid format N
            // has no hyphens), saved at once so later launches read the same Acc; an existing file
            // is kept as read.
            if (table == null)
            {
                m_login.Acc = Guid.NewGuid().ToString("N");
                OnSaveLoginTable();
            }
        }

        public void OnSaveLoginTable()
        {
            Write(LOGIN_FILE, m_login);
        }

        public void QueryPlayerTable(ulong pid)
        {
            playerId = pid;
            m_player = Read<PlayerTable>(PlayerFile(pid)) ?? new PlayerTable();
        }

        /// <summary>
        /// Saves under the player last queried.
        /// </summary>
        public void OnSavePlayerTable()
        {
            Write(PlayerFile(playerId), m_player);
        }

        public void QueryGooglePayTable()
        {
            m_google = Read<List<GooglePay>>(GOOGLEPAY_FILE) ?? new List<GooglePay>();
        }

        public void onSaveGooglePay(GooglePay pay)
        {
            // Removing any entry with the same orderId first means saving one purchase twice
            // leaves a single entry.
            m_google.RemoveAll(p => p.orderId == pay.orderId);
            m_google.Add(pay);
            Write(GOOGLEPAY_FILE, m_google);
        }

        public void onDeleteGooglePay(GooglePay pay)
        {
            // Matches on orderId only, and rewrites the file even when nothing was removed.
            m_google.RemoveAll(p => p.orderId == pay.orderId);
            Write(GOOGLEPAY_FILE, m_google);
        }

        public List<RecvMailData> queryCommonMail(ulong roleId)
        {
            // Reads the whole file on each call and keeps only that role's mails; a missing file
            // gives an empty list.
            return ReadMail(COMMONMAIL_FILE).FindAll(m => m.roleID == roleId);
        }

        public List<RecvMailData> querySystemMail(ulong roleId)
        {
            return ReadMail(SYSTEMMAIL_FILE).FindAll(m => m.roleID == roleId);
        }

        /// <summary>
        /// Adds the mail, replacing a stored mail with the same role and id.
        /// </summary>
        public void onSaveCommonMail(RecvMailData data)
        {
            SaveMail(COMMONMAIL_FILE, data);
        }

        public void onSaveSystemMail(RecvMailData data)
        {
            SaveMail(SYSTEMMAIL_FILE, data);
        }

        public void onRefreshCommonMail(RecvMailData data)
        {
            SaveMail(COMMONMAIL_FILE, data);
        }

        public void onRefreshSystemMail(RecvMailData data)
        {
            SaveMail(SYSTEMMAIL_FILE, data);
        }

        public void onDeleteCommonMail(ulong roleId, ulong mailId)
        {
            DeleteMail(COMMONMAIL_FILE, roleId, mailId);
        }

        public void onDeleteSysteMail(ulong roleId, ulong mailId)
        {
            DeleteMail(SYSTEMMAIL_FILE, roleId, mailId);
        }

        private List<RecvMailData> ReadMail(string file)
        {
            return Read<List<RecvMailData>>(file) ?? new List<RecvMailData>();
        }

        private void SaveMail(string file, RecvMailData data)
        {
            List<RecvMailData> list = ReadMail(file);
            // Removing before adding keeps at most one mail per role and mail id pair; the new
            // copy goes to the end, so the file's order follows the last save.
            list.RemoveAll(m => m.roleID == data.roleID && m.mailID == data.mailID);
            list.Add(data);
            Write(file, list);
        }

        private void DeleteMail(string file, ulong roleId, ulong mailId)
        {
            List<RecvMailData> list = ReadMail(file);
            // Writes only when a mail matched, so deleting an unknown mail leaves the file
            // untouched.
            if (list.RemoveAll(m => m.roleID == roleId && m.mailID == mailId) > 0)
            {
                Write(file, list);
            }
        }

        private static string PlayerFile(ulong pid)
        {
            // For example, pid 42 gives player_42.json.
            return "player_" + pid + ".json";
        }

        private static string TablePath(string file)
        {
            return Path.Combine(Application.persistentDataPath, "db", file);
        }

        /// <summary>
        /// Null when the table file does not exist yet.
        /// </summary>
        private static T Read<T>(string file) where T : class
        {
            string path = TablePath(file);
            if (!File.Exists(path))
            {
                return null;
            }
            // Content that is not valid JSON for T makes LitJson throw, and that exception is not
            // caught here.
            return JsonMapper.ToObject<T>(File.ReadAllText(path));
        }

        private static void Write(string file, object table)
        {
            string path = TablePath(file);
            // Creates the db folder on the first write; reading never creates it.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Replaces the whole file with the serialized table rather than appending.
            File.WriteAllText(path, JsonMapper.ToJson(table));
        }
    }
}
