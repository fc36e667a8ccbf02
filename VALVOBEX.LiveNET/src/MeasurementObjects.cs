/*
 * Keeps .NET-side lists of the camera's spots, boxes, diffs, reference temperatures and isotherms,
 * plus one grid, all filled from the native measurement-objects interface. Retrieve checks the
 * connection and then rebuilds each list. For each list it asks the native collection for its
 * count and creates one wrapper per 1-based index, calling Retrieve on each wrapper. The list
 * properties hand out the same list instances every time, so their contents change in place on
 * each Retrieve.
 */
using System;
using System.Collections.Generic;

namespace VALVOBEX.LiveNET
{
    class MeasurementObjects : IMeasurementObjects
    {
        private readonly VALVOBEX.LiveWrapper.IMeasurementObjects _measurementObjects;
        private readonly LiveCamera _camera;

        /// <summary>
        /// Null until the first Retrieve, after which each Retrieve replaces it with a new Grid.
        /// </summary>
        private Grid _grid;
        /// <summary>
        /// These lists are created once and are only cleared and refilled, never replaced. They
        /// stay empty until the first Retrieve.
        /// </summary>
        private List<Spot> _spots = new List<Spot>();
        private List<Box> _boxes = new List<Box>();
        private List<Diff> _diffs = new List<Diff>();
        private List<RefTemp> _refTemps = new List<RefTemp>();
        private List<Isotherm> _isotherms = new List<Isotherm>();

        internal MeasurementObjects(VALVOBEX.LiveWrapper.IMeasurementObjects measurementObjects, LiveCamera camera)
        {
            _measurementObjects = measurementObjects;
            _camera = camera;
        }

        public List<Spot> Spots { get { return _spots; } }

        public List<Box> Boxes { get { return _boxes; } }

        public Grid Grid { get { return _grid; } }

        public List<Diff> Diffs { get { return _diffs; } }

        public List<RefTemp> RefTemps { get { return _refTemps; } }

        public List<Isotherm> Isotherms { get { return _isotherms; } }

        /// <summary>
        /// The connection check comes first, so a disconnected camera leaves all lists untouched.
        /// If a later step throws, the earlier lists are already refreshed and the current one may
        /// be partly filled.
        /// </summary>
        public void Retrieve()
        {
            if (!_camera.Connected)
                throw new CameraNotConnectedException();

            RetriveSpots();	
            RetrieveBoxes();
            RetriveGrid();
            RetrieveDiffs();
            RetrieveRefTemps();
            RetrieveIsotherms();
        }

        private void RetriveSpots()
        {
            _spots.Clear();
            VALVOBEX.LiveWrapper.Spots nativeSpots = _measurementObjects.GetSpots();
            int numSpots = nativeSpots.Count();
            // Native indices start at 1, so a count of 3 creates spots 1, 2 and 3. A count of 0
            // leaves the list empty after Clear. The other retrieval methods below follow the same
            // scheme.
            for (int i = 1; i <= numSpots; i++)
            {
                Spot spot = new Spot(i, nativeSpots, _camera);
                spot.Retrieve();
                _spots.Add(spot);
            }
        }

        private void RetrieveBoxes()
        {
            _boxes.Clear();
            VALVOBEX.LiveWrapper.Boxes nativeBoxes = _measurementObjects.GetBoxes();
            int numBoxes = nativeBoxes.Count();
            for (int i = 1; i <= numBoxes; i++)
            {
                Box box = new Box(i, nativeBoxes, _camera);
                box.Retrieve();
                _boxes.Add(box);
            }
        }

        private void RetrieveDiffs()
        {
            _diffs.Clear();
            VALVOBEX.LiveWrapper.Diffs nativeDiffs = _measurementObjects.GetDiffs();
            int numDiffs = nativeDiffs.Count();
            for (int i = 1; i <= numDiffs; i++)
            {
                Diff diff = new Diff(i, nativeDiffs, _camera);
                diff.Retrieve();
                _diffs.Add(diff);
            }
        }

        private void RetrieveRefTemps()
        {
            _refTemps.Clear();
            VALVOBEX.LiveWrapper.RefTemps nativeRefTemps = _measurementObjects.GetRefTemps();
            int numRefTemps = nativeRefTemps.Count();
            for (int i = 1; i <= numRefTemps; i++)
            {
                RefTemp refTemp = new RefTemp(i, nativeRefTemps, _camera);
                refTemp.Retrieve();
                _refTemps.Add(refTemp);
            }
        }

        private void RetrieveIsotherms()
        {
            _isotherms.Clear();
            VALVOBEX.LiveWrapper.Isotherms nativeIsotherms = _measurementObjects.GetIsotherms();
            int numIsotherms = nativeIsotherms.Count();
            for (int i = 1; i <= numIsotherms; i++)
            {
                Isotherm isotherm = new Isotherm(i, nativeIsotherms, _camera);
                isotherm.Retrieve();
                _isotherms.Add(isotherm);
            }
        }

        private void RetriveGrid()
        {
            VALVOBEX.LiveWrapper.Grid nativeGrid = _measurementObjects.GetGrid();
            // Unlike the lists, the grid is a new object each time, so a Grid reference a caller
            // kept from an earlier Retrieve is not updated.
            _grid = new Grid(nativeGrid, _camera);
        }
    }
}
