/*
 * Extends the Google Maps map control with three behaviours. Camera moves started by a user
 * gesture are republished as a Unit stream. Every property change re-checks the visible region and
 * switches between hybrid and normal imagery based on its width. The map id and highlighted entity
 * id bindable properties trigger a redraw of a single filled polygon, built from the entity that
 * LocalDrateza returns for that map. The redraw runs asynchronously on the main thread, and a
 * shared busy flag lets only one redraw run at a time.
 */
using System;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using Xamarin.Essentials;
using Location = Xamarin.Essentials.Location;
using SmartApp.Common;
using SmartApp.Model;
using SmartApp.State;
using Xamarin.Forms;
using Xamarin.Forms.GoogleMaps;
using Microsoft.AppCenter.Crashes;

namespace SmartApp
{
    public class FenveraMap : Map
    {
        /// <summary>
        /// The visible width in kilometres is multiplied by 500 and compared with this value, so
        /// the switch happens at a width of 0.2 km.
        /// </summary>
        private const double SwitchLevelMapType = 100;

        /// <summary>
        /// Set while a highlight redraw is queued or running; calls that arrive in that time return
        /// at once and are not queued.
        /// </summary>
        private bool funcIsRunning = false;

        public ILocalDrateza LocalDrateza { get; set; }

        // When the map is moved via touch / pan, a single event is fired here.
        public IObservable<Unit> UserEvents => userEvents.AsObservable();
        /// <summary>
        /// Exposed only through AsObservable, so subscribers cannot push events into it.
        /// </summary>
        private readonly ISubject<Unit> userEvents = new Subject<Unit>();

        public FenveraMap()
        {
            DI.Inject(this);
            this.CameraMoveStarted += (sender, evt) =>
             {
                 // Camera moves started from code have IsGesture set to false and are not
                 // reported.
                 if (evt.IsGesture) userEvents.OnNext(Unit.Default);
             };

            // This handler runs on every property change, not only region changes, so the map type
            // is recomputed often. It is skipped while Region is still null.
            PropertyChanged += (sender, e) => {
                var map = sender as FenveraMap;
                // Update maptype depending on zoom level
                if (map.Region != null)
                {
                    var loc1 = new Location(){Longitude = map.Region.FarLeft.Longitude, Latitude = map.Region.FarLeft.Latitude};
                    var loc2 = new Location(){Longitude = map.Region.FarRight.Longitude, Latitude = map.Region.FarRight.Latitude};
                    // FarLeft and FarRight span the width of the visible region. For example, a
                    // 0.15 km width gives 75, which is under 100, so the map shows Hybrid; a 0.3
                    // km width gives 150, so it shows Normal.
                    var calcDist = loc1.CalculateDistance(loc2, DistanceUnits.Kilometers) * 500;
                    if (calcDist < SwitchLevelMapType)
                    {
                        map.MapType = MapType.Hybrid;
                    }
                    else
                    {
                        map.MapType = MapType.Normal;
                    }
                }
            };
        }

        // Forms-linked Propertie: Switch Site Map
        public static readonly BindableProperty DratezaMapIdProperty = BindableProperty.Create(
            nameof(DratezaMapId),
            typeof(string),
            typeof(Map),
            null,
            BindingMode.TwoWay,
            null,
            (bindable, oldValue, newValue) => (bindable as FenveraMap)?.UpdateDratezaHighlightedEntity(),
            null,
            null
        );

        public string DratezaMapId
        {
            get => (string)GetValue(DratezaMapIdProperty);
            set
            {
                // SetValue fires the change callback only when the value differs, and that
                // callback sets the busy flag, so this direct call then usually returns at once.
                SetValue(DratezaMapIdProperty, value);
                UpdateDratezaHighlightedEntity();
            }
        }

        // Forms-linked Propertie: Select Floor
        public static readonly BindableProperty DratezaFloorProperty = BindableProperty.Create(
            nameof(DratezaFloor),
            typeof(int),
            typeof(Map),
            null,
            BindingMode.TwoWay,
            null,
            null,
            null,
            null
        );

        /// <summary>
        /// Nothing in this class reads the floor value; it has no change callback and does not
        /// affect the highlight.
        /// </summary>
        public int DratezaFloor
        {
            get => (int)GetValue(DratezaFloorProperty);
            set
            {
                SetValue(DratezaFloorProperty, value);
            }
        }


        // Forms-linked Propertie: Switch Highlighted Entity
        public static readonly BindableProperty DratezaHighlightedEntityIdProperty = BindableProperty.Create(
            nameof(DratezaHighlightedEntityId),
            typeof(string),
            typeof(Map),
            null,
            BindingMode.TwoWay,
            null,
            (bindable, oldValue, newValue) => (bindable as FenveraMap)?.UpdateDratezaHighlightedEntity(),
            null,
            null
        );

        public string DratezaHighlightedEntityId
        {
            get => (string)GetValue(DratezaHighlightedEntityIdProperty);
            set {
                SetValue(DratezaHighlightedEntityIdProperty, value);
                UpdateDratezaHighlightedEntity();
            }
        }

        private void UpdateDratezaHighlightedEntity()
        {
            // Just update the map highlighting when the map id changes.
            // Since we cannot yet enforce a completed view model state we will need to asynchronously
            // wait for the map to appear.
            if (funcIsRunning) return;
            funcIsRunning = true;
            // The flag is set before posting, so a second call made before the posted work starts
            // is already rejected.
            MainThread.BeginInvokeOnMainThread(async () =>
            {
                try
                {
                    // Don't do anything if not needed
                    if (DratezaHighlightedEntityId == null || DratezaMapId == null)
                    {
                        // If either id is missing, any existing highlight is removed.
                        Polygons.Clear();
                        return;
                    }
                    // Update the highlighted polygon
                    if (DratezaMapId != null)
                    {
                        var map = LocalDrateza.GetMapWithId(DratezaMapId);
                        // If the map or the entity is not found, the current polygons are left as
                        // they are.
                        if (map != null)
                        {
                            var highlightedEntity = (await map.Entities()).FirstOrDefault(entity => entity.Id == DratezaHighlightedEntityId);
                            if (highlightedEntity != null)
                            {
                                // draw the polygon
                                var polyGon = new Polygon()
                                {
                                    ZIndex = 100,
                                    FillColor = Color.FromRgb(0.39, 0.0, 0.0),
                                    StrokeWidth = 0,
                                };
                                foreach (var point in highlightedEntity.Points)
                                {
                                    polyGon.Positions.Add(new Position(point.Latitude, point.Longitude));
                                }

                                // Clearing first keeps at most one highlight polygon on the map.
                                Polygons.Clear();
                                Polygons.Add(polyGon);
                            }
                        }
                    }
                } catch (DratezaException e)
                {
                    // Only DratezaException is caught and reported to App Center; the finally
                    // block still resets the flag so later updates can run.
                    Crashes.TrackError(e);
                }
                finally
                {
                    funcIsRunning = false;
                }
            });
        }
    }
}
