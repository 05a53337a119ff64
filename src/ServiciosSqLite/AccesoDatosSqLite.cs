/*
 * Keeps the logged-in user, the configuration and the reminders in one SQLite file. Every call
 * opens its own connection and closes it when its using block ends. Each new connection first runs
 * CreateTable for all three tables, which sqlite-net skips for tables that already exist, so any
 * method can be the first call on a fresh install. The save methods insert when Id is 0 and update
 * otherwise.
 */
using System.Collections.Generic;
using System.IO;
using SQLite;
using MiviLix.Droid.Modelo;

namespace MiviLix.Droid.ServiciosSqLite
{
    /// <summary>
    /// The local SQLite store: the logged-in user, the configuration and the reminders. The
    /// database file lives in the app's files folder.
    /// </summary>
    public class AccesoDatosSqLite
    {
        /// <summary>
        /// The path is worked out once for each instance, when the instance is constructed.
        /// </summary>
        private readonly string rutaBD = Path.Combine(Android.App.Application.Context.FilesDir.AbsolutePath, "MiviLix.db3");

        private SQLiteConnection Conexion()
        {
            SQLiteConnection conexion = new SQLiteConnection(rutaBD);
            conexion.CreateTable<Usuario>();
            conexion.CreateTable<Configuracion>();
            conexion.CreateTable<Notificacion>();
            return conexion;
        }

        public List<Usuario> ObtenerUsuario()
        {
            using (var conexion = Conexion())
                return conexion.Table<Usuario>().ToList();
        }

        public int GuardarUsuario(Usuario usuario)
        {
            using (var conexion = Conexion())
                return usuario.Id != 0 ? conexion.Update(usuario) : conexion.Insert(usuario);
        }

        public bool EliminarUsuario(int id)
        {
            using (var conexion = Conexion())
                return conexion.Delete<Usuario>(id) > 0;
        }

        public List<Configuracion> ObtenerConfiguracion()
        {
            using (var conexion = Conexion())
                return conexion.Table<Configuracion>().ToList();
        }

        public int GuardarConfiguracion(Configuracion configuracion)
        {
            using (var conexion = Conexion())
                return configuracion.Id != 0 ? conexion.Update(configuracion) : conexion.Insert(configuracion);
        }

        public List<Notificacion> ObtenerListadoNotificaciones()
        {
            using (var conexion = Conexion())
                return conexion.Table<Notificacion>().ToList();
        }

        public Notificacion ObtenerNotificacion(int id)
        {
            using (var conexion = Conexion())
                return conexion.Find<Notificacion>(id);
        }

        /// <summary>
        /// Stores a new reminder, or updates it when it has an Id, and returns its Id.
        /// </summary>
        public int GuardarNotificaciones(Notificacion notificacion)
        {
            using (var conexion = Conexion())
            {
                if (notificacion.Id != 0)
                    conexion.Update(notificacion);
                else
                    conexion.Insert(notificacion);
                // After Insert, sqlite-net writes the new auto-increment key back into
                // notificacion.Id, so this returns the new row's Id (for example, 1 for the first
                // reminder stored).
                return notificacion.Id;
            }
        }

        public bool EliminarNotificacion(int id)
        {
            using (var conexion = Conexion())
                return conexion.Delete<Notificacion>(id) > 0;
        }
    }
}
