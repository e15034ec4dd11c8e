using System;
using System.Collections.Generic;
using System.IO;


/// <summary>
/// Operacje na plikach
/// </summary>
namespace DPIConfigurator
{
    /// <summary>
    /// Klasa Menadżer plików
    /// </summary>
    public static class FileManager
    {
        public static string mDefConfigFileName = "ustawienia.dpi";
        public static string mDefFirmwareFileName = "dpi.upg";

        public static string mProgramStartupPath;

        /// <summary>
        /// Znajdź lokalizację startową programu
        /// </summary>
        public static void FindProgramStartupPath()
        {
            string lProgLocalization = System.Reflection.Assembly.GetExecutingAssembly().Location;
            // This cuts the file name after the last directory separator. For example,
            // "C:\Tools\DPIConfigurator.exe" gives "C:\Tools" on Windows, with no trailing separator.
            int lPos = lProgLocalization.LastIndexOf(Path.DirectorySeparatorChar);
            lProgLocalization = lProgLocalization.Remove(lPos);
            mProgramStartupPath = lProgLocalization;
        }

        /// <summary>
        /// Zapisz plik z danego pliku znajdującego się pod wskazaną lokalizacją
        /// </summary>
        /// <param name="pFileLocation">Lokalizacja pliku na dysku</param>
        /// <param name="pFileBuffer">Plik w tablicy bajtów</param>
        /// <returns>0 jeśli operacja wykonana poprawnie</returns>
        public static int SaveFile(string pFileLocation, byte[] pFileBuffer)
        {
            BinaryWriter lBinaryWriter;
            // Stwórz nowy plik do zapisu
            try
            {
                // FileMode.Create overwrites any existing file at this location.
                lBinaryWriter = new BinaryWriter(new FileStream(pFileLocation, FileMode.Create));
            }
            catch(Exception lEx)
            {
                Log.AddToDebugLog("FileManager: SaveFile exception: " + lEx.ToString());
                // Return codes are 0 when written, -1 when the file could not be opened and -2
                // when the write failed. Exception details go only to the debug log.
                return -1;
            }
            // Zapisz plik do strumienia
            try
            {
                lBinaryWriter.Write(pFileBuffer);
            }
            catch (Exception lEx)
            {
                Log.AddToDebugLog("FileManager: SaveFile exception: " + lEx.ToString());
                lBinaryWriter.Close();
                return -2;
            }
            lBinaryWriter.Close();
            return 0;
        }

        /// <summary>
        /// Odczytaj plik znajdujący się pod wskazaną lokalizacją
        /// </summary>
        /// <param name="pFileLocation">Lokalizacja pliku na dysku</param>
        /// <returns></returns>
        public static byte[] ReadFile(string pFileLocation, out int pInitializationResult)
        {
            try
            {
                // The whole file is read into memory in one call.
                byte[] lFileBytes = File.ReadAllBytes(pFileLocation);
                pInitializationResult = 0;
                return lFileBytes;

            }
            catch (Exception lEx)
            {
                Log.AddToDebugLog("FileManager: ReadFile exception: " + lEx.ToString());
                // Any failure yields null with result -1, so callers must check the result before
                // using the buffer.
                pInitializationResult = -1;
                return null;
            }
        }
    }
}
