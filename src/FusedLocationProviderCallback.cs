/*
 * Location callback that keeps the latest fused-location fix, both in its own public fields and in
 * the static Auxiliar.latitud and Auxiliar.longitud for other code.
 */
using Android.Gms.Location;
using Android.Runtime;
using Android.Util;

namespace MiviLix.Droid
{
    public class FusedLocationProviderCallback : LocationCallback
    {

        public double lat;
        public double longi;
        public override void OnLocationResult(LocationResult result)
        {
            base.OnLocationResult(result);
            // LastLocation is the most recent fix in the delivered batch.
            lat = result.LastLocation.Latitude;
            longi = result.LastLocation.Longitude;

            Log.WriteLine(LogPriority.Error, "MiviLix - FUSEDLOCATIONPROVIDER:", lat.ToString() + " --- " + longi.ToString());

            Auxiliar.latitud = lat;
            Auxiliar.longitud = longi;
        }       
    }
}
