/*
 * Static wrappers that look up the platform IDeviceHelper through DependencyService and pass each
 * call on to it. Every exception is caught, including one from a missing implementation, so
 * ShowCamera silently does nothing, GetHeight returns 0 and CameraPermission returns false.
 */
using System;
using Xamarin.Forms;

namespace SmartTool.Helper
{
    public class GetDeviceInfo
    {
        /// <summary>
        /// 显示相机视图
        /// </summary>
        public static void ShowCamera()
        {
            try
            {
                DependencyService.Get<IDeviceHelper>().ShowCamera();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Passes isCMunit through unchanged, so the platform implementation decides what the unit
        /// means.
        /// </summary>
        public static double GetHeight(bool isCMunit)
        {
            try
            {
                return DependencyService.Get<IDeviceHelper>().GetHeight(isCMunit);
            }
            catch (Exception)
            {
                // Callers cannot tell this failure value from a real height of zero.
                return 0;
            }
        }

        /// <summary>
        /// 获取相机权限
        /// </summary>
        public static bool CameraPermission()
        {
            try
            {
                return DependencyService.Get<IDeviceHelper>().CameraPermission();
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
