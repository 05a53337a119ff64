/*
 * Fills ListView rows for Notificacion items with a type label, a repeat-days label and the hour.
 * The type label becomes "ENTRADA trabajo" in green or "SALIDA trabajo" in red. The day list is
 * stored as codes, each followed by ";". It is turned into a short phrase for all days, weekdays
 * or weekend, or else into a comma-separated list.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using MiviLix.Droid.Modelo;
using Xamarin.Essentials;

namespace MiviLix.Droid
{
    class AdapterListViewNotificacion: BaseAdapter<Notificacion>
    {
        private List<Notificacion> items;
        private Activity context;

        public AdapterListViewNotificacion(Activity context, List<Notificacion> items)
        {
            this.context = context;
            this.items = items;
        }

        /// <summary>
        /// Returns the notification's own Id instead of the row index, so a ListView click reports
        /// that Id as the item id.
        /// </summary>
        public override long GetItemId(int position)
        {
            return items[position].Id;

        }

        public override Notificacion this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView,
        ViewGroup parent)
        {
            var itemNotificacion = items[position];
            View view = convertView;

            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.ItemListViewNotificacion, null);
            }

            //-- MUESTRA LA INFORMACIÓN SOBRE LA NOTIFICACIÓN --//
            TextView textViewTipoNotificacion = view.FindViewById<TextView>(Resource.Id.textViewEntradaSalida);            
            TextView textViewRepetir = view.FindViewById<TextView>(Resource.Id.textViewFecha);

            // These raw values are overwritten below by the type and repeat labels.
            textViewTipoNotificacion.Text = itemNotificacion.TipoNotificacion;
            textViewRepetir.Text = itemNotificacion.RepetirDias;

            view.FindViewById<TextView>(Resource.Id.textViewHora).Text = itemNotificacion.Hora;

            itemNotificacion.Id = items[position].Id;

            //-- COLOREA SEGÚN SEA ENTRADA O SALIDA --//
            if (itemNotificacion.TipoNotificacion.Equals("ENTRADA trabajo"))
            {
                textViewTipoNotificacion.Text = "ENTRADA trabajo";
                view.FindViewById<TextView>(Resource.Id.textViewEntradaSalida).SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.ColorSemaforoVerde)));
            }
            else
            {
                textViewTipoNotificacion.Text = "SALIDA trabajo";
                view.FindViewById<TextView>(Resource.Id.textViewEntradaSalida).SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.ColorSemaforoRojo)));
            }

            //-- MARCA CON EL CARTEL DE TODOS LOS DIAS --//
            if (itemNotificacion.RepetirDias.Equals("Lu;Ma;Mi;Ju;Vi;Sa;Do;"))
            {
                textViewRepetir.Text = "Todos los días";
            }
            //-- MARCA CON EL CARTEL TODOS LOS DIAS LABORABLES --//
            else if (itemNotificacion.RepetirDias.Equals("Lu;Ma;Mi;Ju;Vi;"))
            {
                textViewRepetir.Text = "Entre semana";
            }
            //-- MARCA CON EL CARTEL TODOS LOS FINES DE SEMMANA --//
            else if (itemNotificacion.RepetirDias.Equals("Sa;Do;"))
            {
                textViewRepetir.Text = "Fin de semana";
            }
            else
            {
                // Replaces each ";" with "," and then drops the last character, so "Lu;Mi;"
                // becomes "Lu,Mi".
                textViewRepetir.Text = itemNotificacion.RepetirDias.Replace(";", ",").Substring(0, itemNotificacion.RepetirDias.Length-1);
            }

            return view;
        }
    }
}
