/*
 * Supplies the database connection string and an auto-migration flag, each cached in a static
 * field after the first read. The connection string is read from DbCon.txt, then passed through
 * Common.StringCipher.DecryptString. ReloadConfig forces a new read. The auto-migration flag is
 * true when the file DbMig.txt exists, and it is never re-read.
 */
using System;
using System.IO;

namespace LanvoLix
{
    public static class DbConnectionFactory
    {
        /// <summary>
        /// Null or empty means not yet loaded, so the ConnectionString getter reads the file on
        /// next access.
        /// </summary>
        private static string _connectionString = null;
        private static bool? _autoMigration = null;
        /// <summary>
        /// Re-reads and decrypts DbCon.txt now and throws the same exceptions as
        /// GetConnectionString.
        /// </summary>
        public static void ReloadConfig()
        {
            _connectionString = GetConnectionString();
        }
        public static string ConnectionString
        {
            get
            {
                if (string.IsNullOrEmpty(_connectionString))
                {
                    _connectionString = GetConnectionString();
                }
                return _connectionString;
            }
        }
        /// <summary>
        /// Reads DbCon.txt from the current working directory, since the path is relative. It
        /// throws FileNotFoundException if the file is missing and ArgumentException if the file is
        /// empty. A whitespace-only file passes that check. The whole content, including any
        /// trailing newline, goes to DecryptString, and the result is both cached and returned.
        /// </summary>
        private static string GetConnectionString()
        {
            string file_name = "DbCon.txt";
            if (!File.Exists(file_name))
                throw new FileNotFoundException("Файл конфигурации подключения к базе данных не найден");
            using (var sRead = new StreamReader(file_name))
            {
                _connectionString = sRead.ReadToEnd();
                if (string.IsNullOrEmpty(_connectionString))
                {
                    throw new ArgumentException("Неверная строка подключения к БД");
                }
                _connectionString = Common.StringCipher.DecryptString(_connectionString);
            }
            return _connectionString;
        }
        public static bool AutoMigration
        {
            get
            {
                // The flag is resolved once per process, so creating or deleting DbMig.txt later
                // has no effect.
                if (!_autoMigration.HasValue)
                {
                    _autoMigration = GetAutomigrationInfo();
                }
                return _autoMigration.Value;
            }
        }
        private static bool GetAutomigrationInfo()
        {
            return File.Exists("DbMig.txt");
        }
    }
}
