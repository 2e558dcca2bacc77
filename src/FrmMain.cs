/*
 * Holds the form's shared state: the last loaded record list and the data-access object every
 * reload queries.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Alpha.Util.Crud;

namespace ALPHA.DORNENIA {
    public partial class FrmMain : Form {
        private List<ALPHA.DORNENIA.DAL.Entities.DORNENIACaratula> _listDORNENIACaratula 
            = null;
        private ALPHA.DORNENIA.DAL.DA.DORNENIACaratulaDA _DORNENIACaratulaDA 
            = ALPHA.DORNENIA.DAL.SqlFactoryDA.getDORNENIACaratulaDA();

    }
}
