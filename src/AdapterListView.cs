/*
 * Supplies ListView rows for RegistroUsuario records. Each row shows the record type, the date
 * part of its fecha text and an HH:mm time parsed from the same text. The type is colored green
 * for "ENTRADA" and red for anything else. A recycled row passed back by the list is refilled
 * instead of being inflated again.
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
    class AdapterListView : BaseAdapter<RegistroUsuario>
    {
        /// <summary>
        /// The caller's list itself, not a copy; Count and the indexer read it directly.
        /// </summary>
        private List<RegistroUsuario> items;
        private Activity context;

        public AdapterListView(Activity context, List<RegistroUsuario> items)
        {
            this.context = context;
            this.items = items;
        }

        /// <summary>
        /// The row index doubles as the item id, so ids follow position if the list is reordered.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        public override RegistroUsuario this[int position]
        {
            get { return items[position]; }
        }

        public override int Count
        {
            get { return items.Count; }
        }
        public bool IsScrolling { get; internal set; }

        public override View GetView(int position, View convertView,
        ViewGroup parent)
        {
            var itemRegistro = items[position];
            View view = convertView;

            // A null convertView means there is no recycled row to reuse, so a new one is
            // inflated. Otherwise the old row's texts and color are overwritten.
            if (view == null)
            {
                view = context.LayoutInflater.Inflate(Resource.Layout.ItemListViewRegistroEntrada, null);
            }

            view.FindViewById<TextView>(Resource.Id.textViewEntradaSalida).Text = itemRegistro.tipo;
            // Keeps the text before the first space as the date.
            view.FindViewById<TextView>(Resource.Id.textViewFecha).Text = itemRegistro.fecha.Split(" ")[0];
            // Parses fecha twice with the current culture and pads hour and minute to two digits,
            // so 9:05 shows as "09:05".
            view.FindViewById<TextView>(Resource.Id.textViewHora).Text = DateTime.Parse(itemRegistro.fecha).Hour.ToString("00") + ":" + DateTime.Parse(itemRegistro.fecha).Minute.ToString("00");

            //-- COLOREA SEGÚN SEA ENTRADA O SALIDA --//
            if (itemRegistro.tipo.Equals("ENTRADA"))
            {
                view.FindViewById<TextView>(Resource.Id.textViewEntradaSalida).SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.ColorSemaforoVerde)));
            }
            else
            {
                view.FindViewById<TextView>(Resource.Id.textViewEntradaSalida).SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(context, Resource.Color.ColorSemaforoRojo)));
            }

            return view;
        }
    }
}
