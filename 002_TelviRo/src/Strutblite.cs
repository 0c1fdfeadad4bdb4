using System.Windows.Forms;

namespace TelviRo
{
    /// <summary>
    /// Maps a form's table name to the SQL that creates its local SQLite table, so every name that
    /// gets a table needs a case here.
    /// </summary>
    public static class Strutblite
    {
        /// <summary>
        /// Tabel is pasted into the SQL text unquoted, so it must be a bare identifier. Null or an
        /// unlisted name falls to default, shows a message and returns null, so callers must check
        /// for null before executing.
        /// </summary>
        public static string CreezTabel(string Tabel)
        {
            switch (Tabel)
            {
                // The company record table holds only an administrator name and an entity code.
                case "datefirma":
                    return " CREATE TABLE " + Tabel + " (numeadmin TEXT,entitate INTEGER);";

                // Balance sheet and profit and loss forms share one layout: a row label, a row
                // code, opening and closing amounts, and two formula columns.
                case ("F10_BL"):                  //bilant
                case ("F10_BS"):                  //bilant
                case ("F20"):                  //cont de profit si pierderi
                case ("F20_micro"):                  //cont de profit si pierderi
                    return " CREATE TABLE " + Tabel + " (den_element TEXT,rand TEXT,sold_ini INTEGER,sold_fin INTEGER,expresie_formula TEXT,bt_formula TEXT)";

                // Annex L01 stores a unit count and an amount per row instead of opening and
                // closing balances.
                case ("F30_1_MM"):                 //Active imobilizate Anexa L01
                case ("F30_1_micro"):                 //Active imobilizate Anexa L01
                    return " CREATE TABLE " + Tabel + " (den_element TEXT,rand TEXT,nr_unitati INTEGER,sume INTEGER)";

                // Annex L02 splits a total into two amount columns and keeps one formula column.
                case ("F30_2_MM"):                      //Active imobilizate Anexa L02
                case ("F30_2_micro"):                      //Active imobilizate Anexa L02
                    return " CREATE TABLE " + Tabel + " (den_element TEXT,rand TEXT,total INTEGER,act_cur INTEGER,act_inv INTEGER,expresie_formula TEXT)";

                // Annex L03 is the only annex with balances and no formula column.
                case ("F30_3_MM"):                      //Active imobilizate Anexa L03
                case ("F30_3_micro"):                      //Active imobilizate Anexa L03
                    return " CREATE TABLE " + Tabel + " (den_element TEXT,rand TEXT,sold_ini INTEGER,sold_fin INTEGER)";

                // Annexes L04 and L05 hold a single amount per row plus its formula.
                case ("F30_4_MM"):                      //Anexa L04
                case ("F30_4_micro"):                      //Anexa L04
                case ("F30_5_MM"):                      //Anexa L05
                case ("F30_5_micro"):                      //Anexa L05
                    return " CREATE TABLE " + Tabel + " (den_element TEXT,rand TEXT,sume INTEGER,expresie_formula TEXT)";


                // These annexes keep opening and closing balances with one formula column. Moving
                // a name between groups changes its columns, so code that reads the table must
                // match.
                case ("F30_6_MM"):                      //Anexa L06
                case ("F30_6_micro"):                      //Anexa L06
                case ("F30_7_MM"):                      //Anexa L07
                case ("F30_7_micro"):                      //Anexa L07
                case ("F30_10_MM"):                      //Anexa L10
                case ("F30_10_micro"):                      //Anexa L10
                case ("F30_11_MM"):                      //Anexa L11
                case ("F30_11_micro"):                      //Anexa L11
                case ("F30_12_MM"):                      //Anexa L12
                case ("F30_12_micro"):                      //Anexa L12
                case ("F30_13_MM"):                      //Anexa L13
                case ("F30_13_micro"):                      //Anexa L13
                case ("F30_14_MM"):                      //Anexa L14
                case ("F30_14_micro"):                      //Anexa L14
                case ("F30_15_MM"):                      //Anexa L15
                case ("F30_15_micro"):                      //Anexa L15
                case ("F30_16_MM"):                      //Anexa L16
                case ("F30_16_micro"):                      //Anexa L16
                case ("F30_17_MM"):                      //Anexa L17
                case ("F30_17_micro"):                      //Anexa L17
                case ("F30_18_MM"):                      //Anexa L18
                case ("F30_18_micro"):                       //Anexa L18
                    return " CREATE TABLE " + Tabel + " (den_element TEXT,rand TEXT,sold_ini INTEGER,sold_fin INTEGER,expresie_formula TEXT)";

                // Annexes L08, L09 and L19 also keep the second formula column that the balance
                // sheet forms use.
                case ("F30_8_MM"):                       //Anexa L08
                case ("F30_8_micro"):                       //Anexa L08
                case ("F30_9_MM"):                       //Anexa L09
                case ("F30_9_micro"):                       //Anexa L09
                case ("F30_19_MM"):                       //Anexa L19
                case ("F30_19_micro"):                       //Anexa L19
                    return " CREATE TABLE " + Tabel + " (den_element TEXT,rand TEXT,sold_ini INTEGER,sold_fin INTEGER,expresie_formula TEXT,bt_formula TEXT)";

                // The F40 notes track how a balance moves: opening plus increases minus reductions
                // give closing. Each note has two formula columns, presumably one per direction.
                case ("F40_1"):                       //NOTA - Imobilizari
                    return " CREATE TABLE " + Tabel + " (den_element TEXT,rand TEXT,sold_ini INTEGER,cresteri INTEGER,reduceri INTEGER,dezm_casari INTEGER,sold_fin INTEGER,expresie_formula TEXT,expresie_formula_2 TEXT)";

                case ("F40_2"):                       //NOTA - Amortizarea imobilizarilor
                    return " CREATE TABLE " + Tabel + " (den_element TEXT,rand TEXT,sold_ini INTEGER,amort_curs_an INTEGER,amort_imob INTEGER,sold_fin INTEGER,expresie_formula TEXT,expresie_formula_2 TEXT)";

                case ("F40_3"):                       //Ajustari privind deprecierea imobilizarilor
                    return " CREATE TABLE " + Tabel + " (den_element TEXT,rand TEXT,sold_ini INTEGER,ajust_curs_an INTEGER,ajust_reluate INTEGER,sold_fin INTEGER,expresie_formula TEXT,expresie_formula_2 TEXT)";

                // An unknown name is reported to the user rather than thrown as an exception.
                default:
                    MessageBox.Show("Nu s-a găsit structura pentru tabelul " + Tabel + "!");
                    return null;
            }

        }
    }
 }
