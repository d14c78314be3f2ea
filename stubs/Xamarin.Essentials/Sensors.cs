// Stand-in for the device's sensors (Xamarin.Essentials' Accelerometer and Compass): no machine here
// has them, so the host feeds each reading, and it reaches the page only while the sensor is started.
using System;
using System.Numerics;

namespace Xamarin.Essentials
{
    public enum SensorSpeed
    {
        Default,
        UI,
        Game,
        Fastest
    }

    public class FeatureNotSupportedException : NotSupportedException
    {
    }

    public struct AccelerometerData
    {
        public AccelerometerData(double x, double y, double z)
        {
            Acceleration = new Vector3((float)x, (float)y, (float)z);
        }

        /// <summary>In g, as the phone reports it.</summary>
        public Vector3 Acceleration { get; }
    }

    public class AccelerometerChangedEventArgs : EventArgs
    {
        public AccelerometerChangedEventArgs(AccelerometerData reading) => Reading = reading;

        public AccelerometerData Reading { get; }
    }

    public static class Accelerometer
    {
        public static event EventHandler<AccelerometerChangedEventArgs> ReadingChanged;

        public static bool IsMonitoring { get; private set; }

        public static void Start(SensorSpeed sensorSpeed) => IsMonitoring = true;

        public static void Stop() => IsMonitoring = false;

        /// <summary>One reading from the device; it is raised only while the sensor is started.</summary>
        public static void OnReadingChanged(AccelerometerData reading)
        {
            if (IsMonitoring)
                ReadingChanged?.Invoke(null, new AccelerometerChangedEventArgs(reading));
        }
    }

    public struct CompassData
    {
        public CompassData(double headingMagneticNorth) => HeadingMagneticNorth = headingMagneticNorth;

        public double HeadingMagneticNorth { get; }
    }

    public class CompassChangedEventArgs : EventArgs
    {
        public CompassChangedEventArgs(CompassData reading) => Reading = reading;

        public CompassData Reading { get; }
    }

    public static class Compass
    {
        public static event EventHandler<CompassChangedEventArgs> ReadingChanged;

        public static bool IsMonitoring { get; private set; }

        public static void Start(SensorSpeed sensorSpeed) => IsMonitoring = true;

        public static void Stop() => IsMonitoring = false;

        /// <summary>One reading from the device; it is raised only while the compass is started.</summary>
        public static void OnReadingChanged(CompassData reading)
        {
            if (IsMonitoring)
                ReadingChanged?.Invoke(null, new CompassChangedEventArgs(reading));
        }
    }

    public struct OrientationSensorData
    {
        public Quaternion Orientation { get; }
    }

    public class OrientationSensorChangedEventArgs : EventArgs
    {
        public OrientationSensorData Reading { get; }
    }
}
