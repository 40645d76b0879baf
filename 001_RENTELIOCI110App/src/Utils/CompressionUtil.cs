/*
 * Wraps DotNetZip (Ionic.Zip) to check for, add or replace, remove and extract entries in a zip
 * archive, by exact name or by name prefix. Each method opens the archive at the given path, does
 * one operation, saves it if it changed anything, and disposes it. No archive is kept open between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;
using Ionic.Zlib;

namespace RENTELIO.CI110.App.Utils
{
    class CompressionUtil
    {
        /// <summary>
        /// Returns true when any entry name starts with the prefix. The comparison is
        /// case-sensitive. Any failure, such as a missing or unreadable archive, returns false
        /// rather than throwing.
        /// </summary>
        public static Boolean ContainsFile(String aFilePrefix, String aFilePath)
        {
            Boolean isFound = false;

            try
            {
                ZipFile zip = new ZipFile(aFilePath);

                foreach (ZipEntry ze in zip)
                {
                    if (ze.FileName.StartsWith(aFilePrefix))
                    {
                        isFound = true;
                    }
                }

                zip.Dispose();
            }
            catch (Exception ex)
            {
                return false;
            }

            return isFound;
        }

        public static void CompressFile(String aData, String aFileName, String aArchiveFile, CompressionLevel aCompressionLevel)
        {
            ZipFile zip = new ZipFile(aArchiveFile);

            zip.CompressionLevel = aCompressionLevel;
            // Setting CompressionMethod.None stores the entry uncompressed, whatever level is
            // passed.
            zip.CompressionMethod = CompressionMethod.None;

            // An existing entry of the same name is replaced, because AddEntry rejects a duplicate
            // name.
            if (zip.EntryFileNames.Contains(aFileName))
            {
                zip.UpdateEntry(aFileName, aData);
            }
            else
            {
                zip.AddEntry(aFileName, aData);
            }

            zip.Save();
            zip.Dispose();
        }

        public static void CompressFile(Stream aData, String aFileName, String aArchiveFile, CompressionLevel aCompressionLevel)
        {
            ZipFile zip = new ZipFile(aArchiveFile);

            // CompressionLevel.None stores the entry uncompressed. Any other level selects
            // Deflate, and the level argument is assigned only in the None branch.
            if (aCompressionLevel == CompressionLevel.None)
            {
                zip.CompressionLevel = aCompressionLevel;
                zip.CompressionMethod = CompressionMethod.None;
            }
            else
            {
                zip.CompressionMethod = CompressionMethod.Deflate;
            }

            if (zip.EntryFileNames.Contains(aFileName))
            {
                zip.UpdateEntry(aFileName, aData);
            }
            else
            {
                zip.AddEntry(aFileName, aData);
            }

            zip.Save();
            zip.Dispose();
        }

        public static void DeleteFile(String aFileNamePrefix, String aArchiveFile)
        {
            ZipFile zip = new ZipFile(aArchiveFile);

            List<String> delList = new List<String>();

            // Matching names are collected first and removed in a second loop, so the entry
            // collection is not changed while it is being enumerated.
            foreach (String key in zip.EntryFileNames)
            {
                if (key.StartsWith(aFileNamePrefix))
                {
                    delList.Add(key);
                }
            }

            foreach (String key in delList)
            {
                zip.RemoveEntry(key);
            }

            zip.Save();
            zip.Dispose();
        }

        public static MemoryStream DecompressFile(String aFileNamePrefix, String aArchiveFile)
        {
            MemoryStream ms = null;

            ZipFile zip = new ZipFile(aArchiveFile);

            foreach (ZipEntry ze in zip.Entries)
            {
                // The match ignores case. If several entries match, the last one wins, and null is
                // returned when none match. Extract writes into the stream and leaves its position
                // after the data, so a reader must seek back to 0 first.
                if (ze.FileName.StartsWith(aFileNamePrefix, StringComparison.InvariantCultureIgnoreCase))
                {
                    ms = new MemoryStream();
                    ze.Extract(ms);
                }
            }

            zip.Dispose();

            return ms;
        }
    }
}
