/*
 * Reads and writes dorneniacaratula rows as DORNENIACaratula, with one connection per call through
 * BaseDA. Columns fixes the column order that the SELECT and the INSERT share. read and values
 * depend on that order, so adding a column means changing all three together.
 */
using System.Collections.Generic;
using ALPHA.DORNENIA.DAL.Entities;
using Npgsql;

namespace ALPHA.DORNENIA.DAL.DA
{
    public class DORNENIACaratulaDA : BaseDA
    {
        private const string Columns = "interno, guiamadre, fechacreacion, fechatransferencia, cuitimpoexpo, nombreimpoexpo, eta, "
            + "paisorigen, paisdestino, mediotransporte, guiahija, tipooperacion, transferido";

        /// <summary>
        /// Indexes follow "id, " + Columns: 0 is id and 1 to 13 follow the Columns list.
        /// FechaCreacion and Transferido are read without a null check.
        /// </summary>
        private static DORNENIACaratula read(NpgsqlDataReader r)
        {
            return new DORNENIACaratula
            {
                ID = r.GetInt32(0), Interno = text(r, 1), GuiaMadre = text(r, 2), FechaCreacion = r.GetDateTime(3),
                FechaTransferencia = date(r, 4), CuitImpoExpo = text(r, 5), NombreImpoExpo = text(r, 6), ETA = text(r, 7),
                PaisOrigen = text(r, 8), PaisDestino = text(r, 9), MedioTransporte = text(r, 10), GuiaHija = text(r, 11),
                TipoOperacion = text(r, 12), Transferido = r.GetInt32(13)
            };
        }

        private static object[] values(DORNENIACaratula c)
        {
            return new object[] { c.Interno, c.GuiaMadre, c.FechaCreacion, c.FechaTransferencia, c.CuitImpoExpo, c.NombreImpoExpo, c.ETA,
                c.PaisOrigen, c.PaisDestino, c.MedioTransporte, c.GuiaHija, c.TipoOperacion, c.Transferido, c.ID };
        }

        public List<DORNENIACaratula> selectAll()
        {
            return select("SELECT id, " + Columns + " FROM dorneniacaratula ORDER BY id", read);
        }

        /// <summary>Returns the new ID.</summary>
        public int insert(DORNENIACaratula c)
        {
            // Writes ID back to the object passed in, so the caller's instance holds the database
            // key afterwards.
            c.ID = insertReturningId("INSERT INTO dorneniacaratula (" + Columns + ") VALUES "
                + "(@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12) RETURNING id", values(c));
            return c.ID;
        }

        public void update(DORNENIACaratula c)
        {
            // Sets every column from the object, FechaCreacion and Transferido included. An id
            // with no row changes nothing and raises no error.
            execute("UPDATE dorneniacaratula SET interno = @p0, guiamadre = @p1, fechacreacion = @p2, fechatransferencia = @p3, "
                + "cuitimpoexpo = @p4, nombreimpoexpo = @p5, eta = @p6, paisorigen = @p7, paisdestino = @p8, mediotransporte = @p9, "
                + "guiahija = @p10, tipooperacion = @p11, transferido = @p12 WHERE id = @p13", values(c));
        }

        public void deleteById(int id)
        {
            execute("DELETE FROM dorneniacaratula WHERE id = @p0", id);
        }
    }
}
