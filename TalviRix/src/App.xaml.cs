/*
 * Holds the WPF application object and its process-wide helpers. Startup goes through
 * MyApplicationBase, and the constructor publishes the instance and the executable directory as
 * static properties. Unhandled dispatcher exceptions are shown in an error dialog and marked
 * handled. Styles can be swapped at runtime from XAML files, and DoEvents drains pending
 * dispatcher work synchronously.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Threading;
using System.IO;
using CefSharp;
using MyInfoDialog;
using ExceptionExtensionProject;
using ASYSTENTUstawienia;
using TalviRix.Teksty;
using Bledy = TalviRix.Teksty.Bledy;

namespace TalviRix
{
    public partial class App : Application
    {
        /// <summary>
        /// Assigned in the constructor, so it refers to the most recently constructed App.
        /// </summary>
        public static App Instance { get; private set; }

        /// <summary>
        /// Katalog z plikiem *.exe aplikacji.
        /// </summary>
        public static string Directory { get; set; }

        // ReSharper disable once InconsistentNaming
        private List<string> mergedDictionariesToEvaluate;

        public App()
        {
            Instance = this;
            Directory = AppDomain.CurrentDomain.BaseDirectory;
            mergedDictionariesToEvaluate = new List<string>();
        }

        [STAThread]
        public static void Main(string[] args)
        {
            var app = new MyApplicationBase();
            app.Run(args);
        }

        private void Application_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            MyError.Pokaz(Bledy.Inne.BladAplikacji, e.Exception.ErrorInfo(), MyInfoDialog.Teksty.NapisyOk.ZamknijOkno, false);
            // Marking the exception handled keeps the dispatcher loop, and so the application,
            // running after the dialog closes.
            e.Handled = true;
        }

        /// <summary>
        /// Wczytuje słownik stylów WPF.
        /// </summary>
        /// <param name="inFileName"></param>
        public void LoadStyleDictionaryFromFile(string inFileName)
        {
            // A missing file returns silently, and the empty catch swallows read and parse errors,
            // so a bad style file leaves the current styles in place.
            if (!File.Exists(inFileName)) return;
            try
            {
                using (var fs = new FileStream(inFileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    var newResourceDictionary = (System.Windows.ResourceDictionary)System.Windows.Markup.XamlReader.Load(fs);
                    // Iterates over a copy because removing from the live MergedDictionaries
                    // collection while enumerating it would throw.
                    foreach (var mergedDictionary in new List<ResourceDictionary>(System.Windows.Application.Current.Resources.MergedDictionaries))
                        if (mergedDictionary.Source != null && mergedDictionariesToEvaluate.Contains(mergedDictionary.Source.OriginalString))
                            System.Windows.Application.Current.Resources.MergedDictionaries.Remove(mergedDictionary);

                    // Added last, so its keys take precedence over those from dictionaries merged
                    // earlier.
                    System.Windows.Application.Current.Resources.MergedDictionaries.Add(newResourceDictionary);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Wymuszenie przetworzenia w wątku głównym metod.
        /// </summary>
        public static void DoEvents()
        {
            var frame = new DispatcherFrame();
            // Background priority runs below input and rendering, so ExitFrames fires only after
            // that higher-priority queued work has been processed.
            var operation = Dispatcher.CurrentDispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background, new System.Windows.Threading.DispatcherOperationCallback(ExitFrames), frame);
            // Runs a nested message loop until ExitFrames sets Continue to false.
            Dispatcher.PushFrame(frame);
            // If the frame ended some other way, the queued callback is aborted so it cannot stop
            // a later frame.
            if (operation.Status != System.Windows.Threading.DispatcherOperationStatus.Completed)
                operation.Abort();
        }

        private static object ExitFrames(object frame)
        {
            ((DispatcherFrame)frame).Continue = false;
            return null;
        }
    }
}
