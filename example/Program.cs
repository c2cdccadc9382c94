/*
 * Simulates both sides of the extender link in one console process, with one events object per
 * direction. Main first attaches console-printing handlers to the host-bound and extender-bound
 * events. It then checks each command-line path against the point-file extensions, previews each
 * accepted file and reports it to the host. After that it raises every extender-bound event once,
 * then the remaining host-bound events, reusing the last preview so the host's refresh and remove
 * lines refer to that object.
 */
using System;
using System.IO;
using System.Linq;
using Gaia.ExtenderHelper;

namespace Gaia.ExtenderHelper.Example
{
    /// <summary>
    /// Plays the host program and one extender that opens point files: the host prints each request
    /// it gets, the extender prints what the host tells it.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Each direction has its own events object, and a handler attached to one is reached
            // only by raises made through that same object.
            var toHost = new ExtenderToGaiaEvents();
            var toExtender = new GaiaToExtenderEvents();

            // The host's side.
            toHost.ChangeMapCenter += (s, e) => Console.WriteLine("host: centre the map on {0}, {1}", e.X, e.Y);
            toHost.ChangeMapBBox += (s, e) => Console.WriteLine("host: show box {0}", Box(e));
            toHost.AddFile += (s, e) => Console.WriteLine("host: add file {0} titled {1}", e.Filename, e.Title);
            toHost.AddGeoObject += (s, e) => Console.WriteLine("host: add object {0}", e.Object);
            toHost.RemoveGeoObject += (s, e) => Console.WriteLine("host: remove object {0}", e.Object);
            toHost.RefreshLayer += (s, e) => Console.WriteLine("host: refresh layer of {0}", e.Object);
            toHost.RefreshAllLayers += (s, e) => Console.WriteLine("host: refresh all layers");
            toHost.MarkSessionAsUnsaved += (s, e) => Console.WriteLine("host: mark session unsaved");
            toHost.StartNewSession += (s, e) => Console.WriteLine("host: start a new session");
            toHost.LoadSession += (s, e) => Console.WriteLine("host: load session {0}", e.Filename);
            toHost.LoadInsertSession += (s, e) => Console.WriteLine("host: insert session {0}", e.Filename);

            // The extender's side.
            toExtender.SetMouseLocation += (s, e) => Console.WriteLine("extender: mouse at {0}, {1}", e.X, e.Y);
            toExtender.SetMapBBox += (s, e) => Console.WriteLine("extender: map box is {0}", Box(e));
            toExtender.SessionLoaded += (s, e) => Console.WriteLine("extender: session {0} loaded", e.Filename);
            // The preview reads the whole file, drops blank or whitespace-only lines and joins the
            // rest, so a file holding 1,2, an empty line and 3,4 gives Points(1,2; 3,4). A missing
            // file makes File.ReadAllLines throw, which ends Main.
            var points = new DataExtenderFile
            {
                FileExtensions = new[] { ".csv", ".xy", ".txt" },
                FileExtensionDescription = "Point lists, one x,y a line",
                GetPreviewGeoObjectFromFile = name =>
                    "Points(" + string.Join("; ", File.ReadAllLines(name).Where(l => l.Trim().Length > 0)) + ")"
            };

            // Stays null when no argument is accepted, so the later refresh and remove calls then
            // carry a null object; otherwise it holds the last accepted file's preview.
            object preview = null;
            foreach (var name in args)
            {
                // The extension keeps its dot and is lowercased, so Data.CSV matches .csv, while a
                // name without an extension yields an empty string and is skipped.
                if (!points.FileExtensions.Contains(Path.GetExtension(name).ToLowerInvariant()))
                {
                    Console.WriteLine("extender: does not open {0} ({1}: {2})", name,
                        points.FileExtensionDescription, string.Join(" ", points.FileExtensions));
                    continue;
                }
                preview = points.GetPreviewGeoObjectFromFile(name);
                // The title is the bare file name, so points/roads.csv is added as roads.
                toHost.OnAddFile(new FileNameEventArgs(name, Path.GetFileNameWithoutExtension(name)));
                toHost.OnAddGeoObject(new ObjectEventArgs(preview));
            }

            toExtender.OnSetMouseLocation(new PositionEventArgs(4.89, 52.37));
            toExtender.OnSetMapBBox(new BBoxEventArgs(3.0, 50.7, 7.2, 53.6, "EPSG:4326"));
            toExtender.OnSessionLoaded(new FileNameEventArgs("work.session"));

            toHost.OnChangeCenterMap(new PositionEventArgs(5.12, 52.09));
            toHost.OnChangeMapBBox(new BBoxEventArgs(4.0, 51.5, 6.0, 53.0, "EPSG:4326"));
            toHost.OnRefreshLayer(new ObjectEventArgs(preview));
            toHost.OnRemoveGeoObject(new ObjectEventArgs(preview));
            toHost.OnRefreshAllLayers();
            toHost.OnMarkSessionAsUnsaved();
            toHost.OnStartNewSession();
            toHost.OnLoadSession(new FileNameEventArgs("work.session"));
            toHost.OnLoadInsertSession(new FileNameEventArgs("other.session"));
        }

        /// <summary>
        /// Gives (x0, y0)-(x1, y1) in SRS, for example (3, 50.7)-(7.2, 53.6) in EPSG:4326; the
        /// current culture decides the decimal mark.
        /// </summary>
        private static string Box(BBoxEventArgs e)
        {
            return string.Format("({0}, {1})-({2}, {3}) in {4}", e.X0, e.Y0, e.X1, e.Y1, e.SRS);
        }
    }
}
