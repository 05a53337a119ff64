/*
 * Builds ListView rows for Agenda entries and picks a compact row layout when the main display is
 * under 500 density-independent units wide. Each row shows the company text, concept, date part
 * and start time, and colors the company by entity type. The width is measured on every call but
 * only decides the layout when a new row is inflated. Recycled rows keep the layout they were
 * created with.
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
    class AdapterListViewAgenda : BaseAdapter<Agenda>
    {
        private List<Agenda> items;
        private Activity context;

        public AdapterListViewAgenda(Activity context, List<Agenda> items)
        {
            this.context = context;
            this.items = items;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override Agenda this[int position]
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
            // Pixels divided by density gives dp; for example 1080 px at density 3 is 360, which
            // picks the small layout.
            double width = mainDisplayInfo.Width / mainDisplayInfo.Density;

            var itemAgenda = items[position];
            View view = convertView;

            if (view == null)
            {
                if (width < 500)
                {
                    view = context.LayoutInflater.Inflate(Resource.Layout.ItemListViewAgendaSmall, null);
                }
                else
                {
                    view = context.LayoutInflater.Inflate(Resource.Layout.ItemListViewAgenda, null);
                }
            }

            TextView textView_Empresa = view.FindViewById<TextView>(Resource.Id.textView33);
            //-- EN LOS PARTES DE TIPO ASESORÍA PINTAMOS EL CÓDIGO INTERNO DE LA EMPRESA --//
            if (!String.IsNullOrEmpty(itemAgenda.Empresa.Trim()))
            {
                if (itemAgenda.TipoEntidad.Contains("ASESORIA"))
                {
                    textView_Empresa.Text = itemAgenda.Empresa;
                }
                else
                {
                    textView_Empresa.Text = itemAgenda.Empresa.Split('(')[0].Trim();
                }
            }
            else
            {
                textView_Empresa.Text = itemAgenda.Empresa.Trim();
            }
            

            TextView textView_Concepto = view.FindViewById<TextView>(Resource.Id.textView26);
            textView_Concepto.Text = itemAgenda.Concepto;
            // The row position is stored in each text view's tag, so code holding one of these
            // views can tell which entry it shows.
            textView_Concepto.Tag = position;

            TextView textView_Fecha = view.FindViewById<TextView>(Resource.Id.textView34);
            textView_Fecha.Text = itemAgenda.Fecha.Split(" ")[0];
            textView_Fecha.Tag = position;

            TextView textView_Hora = view.FindViewById<TextView>(Resource.Id.textView35);
            textView_Hora.Text = itemAgenda.HoraInicio;
            textView_Hora.Tag = position;

            //-- DIFERENCIAMOS LOS TIPOS DE CLIENTES AL SELECCIONAR --//
            if (itemAgenda.TipoEntidad.Contains("EMPRESA"))
            {
                view.FindViewById<TextView>(Resource.Id.textView33).SetTextColor(new Color(Color.ParseColor("#23698C")));
            }
            else if (itemAgenda.TipoEntidad.Contains("ASESORIA"))
            {
                view.FindViewById<TextView>(Resource.Id.textView33).SetTextColor(new Color(Color.ParseColor("#f77b55")));
            }
            else
            {
                view.FindViewById<TextView>(Resource.Id.textView33).SetTextColor(new Color(Color.ParseColor("#000000")));
            }

            return view;
        }
    }
}
