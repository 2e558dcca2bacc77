using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using ALPHA.DORNENIA.DAL.DA;
using ALPHA.DORNENIA.DAL.Entities;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ALPHA.DORNENIA.Tests
{
    /// <summary>
    /// Drives the forms as a user does: keys go through the form's own KeyDown (KeyPreview), and a
    /// dialog that opens modally is handled from a timer of the running message loop.
    /// </summary>
    static class Ui
    {
        /// <summary>The handlers waiting for a form, oldest first: a form goes to the oldest that matches it.</summary>
        static readonly List<KeyValuePair<Timer, Func<Form, bool>>> pending = new List<KeyValuePair<Timer, Func<Form, bool>>>();
        static readonly HashSet<Form> handled = new HashSet<Form>();

        /// <summary>Drops the handlers that found no form, and closes the forms left open.</summary>
        public static void Reset()
        {
            foreach (var handler in pending) handler.Key.Dispose();
            pending.Clear();
            List<Form> open = new List<Form>();
            foreach (Form f in Application.OpenForms) open.Add(f);
            foreach (Form f in open) f.Close();
        }

        /// <summary>Runs act on the next form of type T that is shown (a message box: MessageBoxForm).</summary>
        public static void When<T>(Action<T> act) where T : Form
        {
            When(f => f is T, f => act((T)f));
        }

        public static void When(Func<Form, bool> match, Action<Form> act)
        {
            HashSet<Form> before = new HashSet<Form>();
            foreach (Form f in Application.OpenForms) before.Add(f);
            Timer timer = new Timer { Interval = 50 };
            var handler = new KeyValuePair<Timer, Func<Form, bool>>(timer, match);
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (before.Contains(f) || handled.Contains(f) || !f.Visible || !match(f)) continue;
                    if (pending.FindIndex(h => h.Value(f)) != pending.IndexOf(handler)) continue;
                    handled.Add(f);
                    timer.Dispose();
                    pending.Remove(handler);
                    act(f);
                    return;
                }
            };
            pending.Add(handler);
            timer.Start();
        }

        /// <summary>Answers the next message box with result, and returns its text through the list.</summary>
        public static List<string> Answer(DialogResult result)
        {
            List<string> texts = new List<string>();
            When(f => f.GetType().Name == "MessageBoxForm", f =>
            {
                texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                f.DialogResult = result;
            });
            return texts;
        }

        public static void Key(Form form, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyEventArgs(key) });
        }

        public static T Get<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Makes the row whose first cell holds text the current one of the form's grid.</summary>
        public static DataGridViewRow SelectRow(Form form, string text)
        {
            DataGridView dgv = Get<DataGridView>(form, "dgv");
            foreach (DataGridViewRow row in dgv.Rows)
            {
                if (Equals(row.Cells[0].Value, text))
                {
                    dgv.CurrentCell = row.Cells[0];
                    return row;
                }
            }
            throw new InvalidOperationException("No row " + text);
        }

        /// <summary>The values of the form's grid, row by row.</summary>
        public static List<object[]> Rows(Form form)
        {
            List<object[]> rows = new List<object[]>();
            foreach (DataGridViewRow row in Get<DataGridView>(form, "dgv").Rows)
            {
                object[] values = new object[row.Cells.Count];
                for (int i = 0; i < values.Length; i++) values[i] = row.Cells[i].Value;
                rows.Add(values);
            }
            return rows;
        }

        /// <summary>Shows a form that needs no parent, as Program does, with its Load run.</summary>
        public static T Show<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }
    }

    /// <summary>A test that drives forms: what it leaves open or pending is dropped after it.</summary>
    public abstract class UiTest : IDisposable
    {
        public void Dispose()
        {
            Ui.Reset();
            foreach (string item in Data.Conceptos) new DORNENIAConceptosGastosDA().deleteById(item);
            Data.Conceptos.Clear();
        }
    }

    /// <summary>Rows the tests make, removed again by the tests.</summary>
    static class Data
    {
        public static readonly List<string> Conceptos = new List<string>();

        public static DORNENIACaratula Caratula(string interno, int transferido)
        {
            DORNENIACaratula c = new DORNENIACaratula
            {
                Interno = interno, GuiaMadre = "REF-" + interno, FechaCreacion = DateTime.Now, CuitImpoExpo = "30111111118",
                NombreImpoExpo = "Importadora del Sur S.A.", TipoOperacion = "I", PaisOrigen = "CHN", PaisDestino = "ARG",
                Transferido = transferido, FechaTransferencia = transferido == 1 ? DateTime.Now : (DateTime?)null
            };
            new DORNENIACaratulaDA().insert(c);
            return c;
        }

        public static DORNENIAConceptosGastos Concepto(string item, string nombre, int impuestoCheque)
        {
            new DORNENIAConceptosGastosDA().deleteById(item);
            DORNENIAConceptosGastos c = new DORNENIAConceptosGastos { Item = item, Nombre = nombre, ImpuestoCheque = impuestoCheque };
            new DORNENIAConceptosGastosDA().insert(c);
            Conceptos.Add(item);
            return c;
        }

        public static DORNENIADetalleGastos Gasto(string interno, string item, decimal valor, int aplicaImpuestoCheque)
        {
            DORNENIADetalleGastos g = new DORNENIADetalleGastos { Interno = interno, ItemGasto = item, Moneda = "PES", Valor = valor, AplicaImpuestoCheque = aplicaImpuestoCheque };
            new DORNENIADetalleGastosDA().insert(g);
            return g;
        }

        public static void Remove(DORNENIACaratula c)
        {
            foreach (DORNENIADetalleGastos g in new DORNENIADetalleGastosDA().selectByInterno(c.Interno)) new DORNENIADetalleGastosDA().deleteById(g.ID);
            new DORNENIACaratulaDA().deleteById(c.ID);
        }
    }
}
