/*
 * Unit tests for the two event classes and DataExtenderFile. Every handler the constructor
 * attaches appends the event's label, sender and args to one shared list. Each test raises events
 * and then compares that list, in order, with what it expects. The tests expect the sender to be
 * the events object that raised the event, and the parameterless raise methods to pass
 * EventArgs.Empty. They also expect that raising with nothing attached passes without an
 * exception.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace Gaia.ExtenderHelper.Tests
{
    public class EventsTests
    {
        private readonly ExtenderToGaiaEvents toHost = new ExtenderToGaiaEvents();
        private readonly GaiaToExtenderEvents toExtender = new GaiaToExtenderEvents();
        // What the handlers received, in order: the event's name, the sender and the args.
        private readonly List<Tuple<string, object, EventArgs>> received = new List<Tuple<string, object, EventArgs>>();

        /// <summary>
        /// xUnit builds a fresh instance for each test, so the list starts empty and every test
        /// sees only its own raises.
        /// </summary>
        public EventsTests()
        {
            toHost.ChangeMapCenter += Record<PositionEventArgs>("center");
            toHost.ChangeMapBBox += Record<BBoxEventArgs>("bbox");
            toHost.AddFile += Record<FileNameEventArgs>("add file");
            toHost.AddGeoObject += Record<ObjectEventArgs>("add");
            toHost.RemoveGeoObject += Record<ObjectEventArgs>("remove");
            toHost.RefreshLayer += Record<ObjectEventArgs>("refresh");
            // These three events take the generic handler through its Invoke method group, which
            // converts to whatever compatible delegate type they declare; the other events take
            // the returned handler directly.
            toHost.RefreshAllLayers += Record<EventArgs>("refresh all").Invoke;
            toHost.MarkSessionAsUnsaved += Record<EventArgs>("unsaved").Invoke;
            toHost.StartNewSession += Record<EventArgs>("new").Invoke;
            toHost.LoadSession += Record<FileNameEventArgs>("load");
            toHost.LoadInsertSession += Record<FileNameEventArgs>("load insert");
            toExtender.SetMouseLocation += Record<PositionEventArgs>("mouse");
            toExtender.SetMapBBox += Record<BBoxEventArgs>("map box");
            toExtender.SessionLoaded += Record<FileNameEventArgs>("loaded");
        }

        /// <summary>
        /// Each call builds a new handler that closes over its label; the cast to EventArgs lets
        /// all argument types share one list.
        /// </summary>
        private EventHandler<T> Record<T>(string name) where T : EventArgs
        {
            return (sender, args) => received.Add(Tuple.Create(name, sender, (EventArgs)args));
        }

        /// <summary>
        /// Checks three things in order: the labels match exactly, count included; every recorded
        /// sender is the very object given; and the args match element by element. An empty
        /// expected list passes only when nothing was received.
        /// </summary>
        private void AssertReceived(object sender, string[] names, params EventArgs[] args)
        {
            Assert.Equal(names, received.ConvertAll(r => r.Item1));
            Assert.All(received, r => Assert.Same(sender, r.Item2));
            Assert.Equal(args, received.ConvertAll(r => r.Item3));
        }

        [Fact]
        public void ExtenderMovesTheMap()
        {
            var center = new PositionEventArgs(4.5, 52.1);
            var box = new BBoxEventArgs(1, 2, 3, 4, "EPSG:4326");
            toHost.OnChangeCenterMap(center);
            toHost.OnChangeMapBBox(box);

            AssertReceived(toHost, new[] { "center", "bbox" }, center, box);
            // Checks that the constructor maps its four numbers, in order, onto X0, Y0, X1 and Y1.
            Assert.Equal(new[] { 1.0, 2, 3, 4 }, new[] { box.X0, box.Y0, box.X1, box.Y1 });
            Assert.Equal("EPSG:4326", box.SRS);
        }

        [Fact]
        public void ExtenderAddsAFile()
        {
            toHost.OnAddFile(new FileNameEventArgs("roads.shp", "Roads"));
            // With only a file name the Title stays null, which the check below expects.
            toHost.OnAddFile(new FileNameEventArgs("rivers.shp"));

            Assert.Equal(new[] { "roads.shp", "rivers.shp" }, received.ConvertAll(r => ((FileNameEventArgs)r.Item3).Filename));
            Assert.Equal(new[] { "Roads", null }, received.ConvertAll(r => ((FileNameEventArgs)r.Item3).Title));
        }

        [Fact]
        public void ExtenderPutsItsObjectsOnTheMapAndKeepsThemCurrent()
        {
            var layer = new object();
            var added = new ObjectEventArgs(layer);
            // Three separate args objects wrap the same layer, one per raise, and the last check
            // confirms the object is passed through as the same instance.
            var refreshed = new ObjectEventArgs(layer);
            var removed = new ObjectEventArgs(layer);
            toHost.OnAddGeoObject(added);
            toHost.OnRefreshLayer(refreshed);
            toHost.OnRemoveGeoObject(removed);
            toHost.OnRefreshAllLayers();

            // OnRefreshAllLayers takes no args, and the record shows it raises with
            // EventArgs.Empty.
            AssertReceived(toHost, new[] { "add", "refresh", "remove", "refresh all" }, added, refreshed, removed, EventArgs.Empty);
            Assert.Same(layer, added.Object);
        }

        [Fact]
        public void ExtenderDrivesTheSession()
        {
            var load = new FileNameEventArgs("a.session");
            var insert = new FileNameEventArgs("b.session");
            toHost.OnMarkSessionAsUnsaved();
            toHost.OnStartNewSession();
            toHost.OnLoadSession(load);
            toHost.OnLoadInsertSession(insert);

            AssertReceived(toHost, new[] { "unsaved", "new", "load", "load insert" }, EventArgs.Empty, EventArgs.Empty, load, insert);
        }

        [Fact]
        public void HostTellsExtendersWhatHappened()
        {
            var mouse = new PositionEventArgs(10, 20);
            // A null SRS is accepted by the constructor.
            var box = new BBoxEventArgs(0, 0, 100, 50, null);
            var session = new FileNameEventArgs("c.session");
            toExtender.OnSetMouseLocation(mouse);
            toExtender.OnSetMapBBox(box);
            toExtender.OnSessionLoaded(session);

            AssertReceived(toExtender, new[] { "mouse", "map box", "loaded" }, mouse, box, session);
        }

        [Fact]
        public void DataExtenderDescribesItsFilesAndPreviewsOne()
        {
            // The preview delegate set here is the one the last assertion calls back with the file
            // name.
            var file = new DataExtenderFile
            {
                FileExtensions = new[] { ".csv", ".gpx" },
                FileExtensionDescription = "Point files",
                GetPreviewGeoObjectFromFile = name => "preview of " + name
            };

            Assert.Equal(new[] { ".csv", ".gpx" }, file.FileExtensions);
            Assert.Equal("Point files", file.FileExtensionDescription);
            Assert.Equal("preview of track.gpx", file.GetPreviewGeoObjectFromFile("track.gpx"));
        }

        /// <summary>
        /// Has no assertions: it passes as long as no raise method throws on an object with no
        /// handlers attached, including args wrapping a null object and a null SRS.
        /// </summary>
        [Fact]
        public void RaisingWithNoHandlerAttachedDoesNothing()
        {
            var host = new ExtenderToGaiaEvents();
            var extender = new GaiaToExtenderEvents();
            var position = new PositionEventArgs(1, 2);
            var box = new BBoxEventArgs(1, 2, 3, 4, null);
            var file = new FileNameEventArgs("x");
            var obj = new ObjectEventArgs(null);

            host.OnChangeCenterMap(position);
            host.OnChangeMapBBox(box);
            host.OnAddFile(file);
            host.OnAddGeoObject(obj);
            host.OnRemoveGeoObject(obj);
            host.OnRefreshLayer(obj);
            host.OnRefreshAllLayers();
            host.OnMarkSessionAsUnsaved();
            host.OnStartNewSession();
            host.OnLoadSession(file);
            host.OnLoadInsertSession(file);
            extender.OnSetMouseLocation(position);
            extender.OnSetMapBBox(box);
            extender.OnSessionLoaded(file);
        }
    }
}
