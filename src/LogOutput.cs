/*
 * Copies Unity log messages into a time-stamped UTF-8 text file under persistentDataPath/Logs. The
 * threaded log event appends entries to a shared StringBuilder under a lock. A background thread
 * wakes every WriteTimeSpan milliseconds to write and flush that buffer, and it starts a new file
 * once the characters written pass the limit. Initlize sets the path, writer and thread.
 * OnApplicationQuit ends the loop and joins the thread, whose last step closes the file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using UnityEngine;

public class LogOutput : MonoSingleton<LogOutput>
{
    private string outpath;
    private StreamWriter writer;
    private bool threadFlag = true;
    private Thread thread;

    private StringBuilder logs = new StringBuilder("");

    private bool splitByFileSize;
    private int currentSize;
    /// <summary>
    /// 100 * 1024 * 1024, compared against characters written, not bytes.
    /// </summary>
    private const int MAXLOGFILESIZE = 104857600;

    public bool SplitByFileSize
    {
        get { return splitByFileSize; }
        set { splitByFileSize = value; }
    }

    private bool isWrite;
    public bool IsWrite
    {
        get
        {
            return isWrite;
        }
        set
        {
            // Setting the same value again does nothing, so the handler is never subscribed twice
            // and the writer is never closed twice.
            if (isWrite == value) return;

            isWrite = value;
            if (IsWrite == true)
            {
                // Opens in append mode and needs outpath already set, which Initlize does before
                // setting IsWrite.
                writer = new StreamWriter(outpath, true, System.Text.Encoding.UTF8);
                Application.logMessageReceivedThreaded += HandleLog;
                Debuger.Log(DebugLogEnum.COMMON, "start to write log.");
            }
            else
            {
                // Writes whatever is still buffered before unsubscribing and closing.
                writer.WriteLine(logs);
                Application.logMessageReceivedThreaded -= HandleLog;
                writer.Close();
            }
        }
    }

    private int writeTimeSpan;
    public int WriteTimeSpan
    {
        get { return writeTimeSpan; }
        set { writeTimeSpan = value; }
    }

    private string persistentDataPath = "";

    protected override void Initlize()
    {
        persistentDataPath = Application.persistentDataPath;

        // The name is stamped to the second; a file with the same name is deleted first.
        outpath = persistentDataPath + "/Logs/[" + System.DateTime.Now.ToString("yyyy-MM-dd HH_mm_ss") + "] RMAutoOutLog.txt";

        if (File.Exists(outpath))
        {
            File.Delete(outpath);
        }

        string path = Application.persistentDataPath + "/Logs";
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }

        // Opens the writer and subscribes before the thread starts reading the buffer.
        IsWrite = true;
        splitByFileSize = true;
        WriteTimeSpan = 200;

        Debuger.Log(DebugLogEnum.COMMON, "create application Log file : " + path);

        thread = new Thread(WriteLogs);
        // A background thread does not keep the process alive on its own.
        thread.IsBackground = true;
        thread.Start();
    }

    public void ResetWriter()
    {
        outpath = persistentDataPath + "/Logs/[" + DateTime.Now.ToString("yyyy-MM-dd HH_mm_ss") + "] RMAutoOutLog.txt";
        if (File.Exists(outpath))
        {
            File.Delete(outpath);
        }

        string temp = persistentDataPath + "/Logs";
        if (!Directory.Exists(temp))
        {
            Directory.CreateDirectory(temp);
        }

        // Called from the writer thread while it holds the buffer lock, so no entry is written
        // between the close and the reopen.
        writer.Close();
        writer = new StreamWriter(outpath, true, Encoding.UTF8);
        currentSize = 0;
    }


    private void OnApplicationQuit()
    {
        // The loop sees this after its current sleep and then leaves.
        threadFlag = false;
        // Waits until the writer thread has written what is left and closed the file.
        thread.Join();
    }

    private void WriteLogs()
    {
        while (threadFlag == true)
        {
            if (IsWrite == true && logs.Length > 0)
            {
                lock (logs)
                {
                    if (logs.Length > 0)
                    {
                        if (logs.Length > 10)
                        {
                            // Drops the last entry's trailing "\r\n", because WriteLine adds its
                            // own line end.
                            logs = logs.Remove(logs.Length - 2, 2);
                            writer.WriteLine(logs);
                            writer.Flush();
                            // Counts characters after that trim, toward the split limit.
                            currentSize += logs.Length;

                            if (currentSize > MAXLOGFILESIZE && splitByFileSize == true)
                            {
                                ResetWriter();
                            }
                        }

                        logs.Clear();
                    }
                }
            }

            System.Threading.Thread.Sleep(WriteTimeSpan);
        }

        // Runs through the setter: writes the remainder, unsubscribes and closes the file.
        IsWrite = false;
    }

    void HandleLog(string logString, string stackTrace, LogType type)
    {
        lock (logs)
        {
            // Each entry holds the long time, the log type and the message, ending in "\r\n".
            logs.Append("[" + System.DateTime.Now.ToString("T") + "] [" + type.ToString() + "] " + logString + "\r\n");
        }
    }

    /// <summary>
    /// Reads the path through the singleton Instance.
    /// </summary>
    public static string GetOutPath() { return Instance.outpath; }
}
