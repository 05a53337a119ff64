/*
 * Produces ListView rows for Parte records and picks a compact layout on displays under 500 dp
 * wide when a row has to be inflated. Each row shows the company text, concept, date part and a
 * "start - end" time range. The company is colored by entity type. Recycled views passed back by
 * the list are refilled rather than inflated again, so they keep their original layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MiviLix.Droid.Modelo;
using Xamarin.Essentials;

namespace MiviLix.Droid
{
    class AdapterListViewParte: BaseAdapter<Parte>
    {
        /// <summary>
        /// The adapter reads the caller's list directly, so Count and the indexer reflect changes
        /// made to it.
        /// </summary>
        private List<Parte> items;
        private Activity context;

        public AdapterListViewParte(Activity context, List<Parte> items)
        {
            this.context = context;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override Parte this[int position]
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
            //-- OBTENEMOS LAS MEDIDAS DE LA PANTALLAS --//
            DisplayInfo mainDisplayInfo = DeviceDisplay.MainDisplayInfo;
            // Width in pixels over density gives dp; 1440 px at density 2 is 720, which selects
            // the regular layout.
            double width = mainDisplayInfo.Width / mainDisplayInfo.Density;

            var itemParte = items[position];
            View view = convertView;

            if (view == null)
            {
                if(width < 500)
                {
                    view = context.LayoutInflater.Inflate(Resource.Layout.ItemListViewParteSmall, null);
                }
                else
                {
                    view = context.LayoutInflater.Inflate(Resource.Layout.ItemListViewParte, null);
                }
            }
            var textView_Empresa = view.FindViewById<TextView>(Resource.Id.textView33);
            //-- EN LOS PARTES DE TIPO ASESORÍA PINTAMOS EL CÓDIGO INTERNO DE LA EMPRESA --//
            if (!String.IsNullOrEmpty(itemParte.Empresa.Trim()))
            {
                if (itemParte.TipoEntidad.Contains("ASESORIA"))
                {
                    textView_Empresa.Text = itemParte.Empresa;
                }
                else
                {
                    textView_Empresa.Text = itemParte.Empresa.Split('(')[0].Trim();
                }
            }
            else
            {
                textView_Empresa.Text = itemParte.Empresa.Trim();
            }
            //-- ACTUALIZAMOS LA INFORMACIÓN EN LA LISTA SEGÚN LOS DATOS DE LA BBDD --//
            view.FindViewById<TextView>(Resource.Id.textView26).Text = itemParte.Concepto;
            // The date is the text before the first space of Fecha.
            view.FindViewById<TextView>(Resource.Id.textView34).Text = itemParte.Fecha.Split(" ")[0];
            // Start and end times are joined as given, for example "08:00 - 14:00".
            view.FindViewById<TextView>(Resource.Id.textView35).Text = itemParte.HoraInicio + " - " + itemParte.HoraFin;

            //-- DIFERENCIAMOS LOS TIPOS DE CLIENTES AL SELECCIONAR --//
            if (itemParte.TipoEntidad.Contains("EMPRESA"))
            {
                view.FindViewById<TextView>(Resource.Id.textView33).SetTextColor(new Android.Graphics.Color(Android.Graphics.Color.ParseColor("#23698C")));
            }
            else if (itemParte.TipoEntidad.Contains("ASESORIA"))
            {
                view.FindViewById<TextView>(Resource.Id.textView33).SetTextColor(new Android.Graphics.Color(Android.Graphics.Color.ParseColor("#f77b55")));
            }
            else
            {
                view.FindViewById<TextView>(Resource.Id.textView33).SetTextColor(new Android.Graphics.Color(Android.Graphics.Color.ParseColor("#000000")));
            }

            return view;
        }
    }
}
