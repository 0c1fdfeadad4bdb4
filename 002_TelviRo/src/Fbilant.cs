/*
 * Builds the row templates of a set of report sections as DataTables, and evaluates account
 * formulas against a trial-balance table. Each template method returns a new table whose rows
 * carry a label, a row number in "rand" (empty for headings), integer value columns preset to 0,
 * and formula strings. A formula either names account terms such as "(201, d)" or adds other rows
 * by number, as in "r1+r2". The F30_8 to F30_19 methods take ceEntitate and choose between two
 * layouts: 1 or 2 selects one numbering and any other value selects a second. SumaBilant reads
 * only the account terms: it selects trial-balance rows by account prefix, exact account, or
 * account plus analytic code, sums a debit or credit column chosen by tipSold, and combines the
 * sums by sign.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Linq;


namespace TelviRo
{
    /// <summary>
    /// The class has no fields, so calls share nothing: each template method builds and returns a
    /// new DataTable, and filling or changing one result never affects another. Apart from the
    /// label that F30_3 builds from VPB.An, the same arguments always produce tables with the same
    /// rows, formulas and zero values.
    /// </summary>
    public static class Fbilant
    {
        /// <summary>
        /// Returns a table with one row, holding an empty numeadmin and an entitate of 3. If that
        /// entitate is used as the ceEntitate argument of the F30_8 to F30_19 methods, 3 is neither
        /// 1 nor 2, so each of them builds its else-branch layout.
        /// </summary>
        public static DataTable DateFirma()
        {
            // The handler below only rethrows with a bare throw, so the exception reaches the
            // caller with its original stack trace. Every template method in this class ends with
            // the same try and rethrow, so none of them hides a failure the way SumaBilant does.
            try
            {
                var table = new DataTable();
                table.Columns.Add("numeadmin", typeof(string));
                table.Columns.Add("entitate", typeof(int));
                // Rows.Add matches values to columns by position, so the empty string goes to
                // numeadmin and 3 goes to entitate. Swapping the order would fail, because a
                // string cannot be stored in the int column.
                table.Rows.Add("", 3);

                return table;

            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Builds the detailed layout: numbered rows with rand "1" to "103" plus "301", under
        /// unnumbered headings. Each numbered row has an account formula, a sum of other rows
        /// written as rN terms, or an empty formula, and sold_ini and sold_fin start at 0 for the
        /// caller to fill. The totals are nested: row 103 is built from row 100, row 100 from rows
        /// 85 and 91, and those from single-account rows. The rows below a total therefore need
        /// their values before the total can be added.
        /// </summary>
        public static DataTable F10_BL()
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sold_ini", typeof(int));
                table.Columns.Add("sold_fin", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));
                // Every Rows.Add in this method passes five values for six columns, so bt_formula
                // is never set and stays DBNull on every row. Code that reads it as a string must
                // allow for DBNull.
                table.Columns.Add("bt_formula", typeof(string));

                // Headings get an empty rand and an empty formula. For an empty formula the Split
                // in SumaBilant leaves no pieces, so a heading evaluates to 0 and adds nothing.
                table.Rows.Add("A.ACTIVE IMOBILIZATE", "", 0, 0, "");

                table.Rows.Add("I.IMOBILIZĂRI NECORPORALE", "", 0, 0, "");

                // An account term reads "(account, side)": d takes the debit column of the trial
                // balance, c the credit column, and a leading minus subtracts the term. The
                // 3-digit term 201 matches every account starting with 201, while the 4-digit 2801
                // must match exactly. Example: a debit sum of 10000 for 201 and a credit sum of
                // 4000 for 2801 give 6000.
                table.Rows.Add("1.Cheltuieli de constituire(ct.201 - 2801)", "1", 0, 0, "(201, d) - (2801, c)");
                table.Rows.Add("2.Cheltuielile de dezvoltare(ct.203 - 2803 - 2903)", "2", 0, 0, "(203, d) - (2803, c) - (2903, c)");
                table.Rows.Add("3.Concesiuni, brevete, licenţe, mărci comerciale, drepturi şi active similare şi alte imobilizări necorporale(ct. 205 + 208 - 2805 - 2808 - 2905 - 2908)", "3", 0, 0, "(205, d) + (208, d) - (2805, c) - (2808, c) - (2905, c) - (2908, c)");
                table.Rows.Add("4.Fond comercial(ct.2071 - 2807)", "4", 0, 0, "(2071, d) - (2807, c)");
                table.Rows.Add("5.Active necorporale de explorare si evaluare a resurselor minerale (ct. 206 - 2806 - 2906)", "5", 0, 0, "(206, d) - (2806, c) - (2906, c)");
                table.Rows.Add("6.Avansuri(ct.4094 - 4904)", "6", 0, 0, "(4094, d) - (4904, c)");

                // The rN terms name rand values, not positions in the table. SumaBilant finds no
                // account in "r1+r2+r3+r4+r5+r6" and returns 0, so row 7 gets its value only by
                // adding the values already filled into rows 1 to 6.
                table.Rows.Add("TOTAL(rd.01 la 06)", "7", 0, 0, "r1+r2+r3+r4+r5+r6");

                table.Rows.Add("II.IMOBILIZĂRI CORPORALE", "", 0, 0, "");

                table.Rows.Add("1.Terenuri şi construcţii(ct. 211 + 212 - 2811 - 2812 - 2911 - 2912)", "8", 0, 0, "(211, d) + (212, d) - (2811, c) - (2812, c) - (2911, c) - (2912, c) ");
                table.Rows.Add("2.Instalaţii tehnice şi maşini(ct. 213 + 223 - 2813 - 2913) ", "9", 0, 0, "(213, d) + (223, d) - (2813, c) - (2913, c) ");
                table.Rows.Add("3.Alte instalaţii, utilaje şi mobilier(ct. 214 + 224 - 2814 - 2914)", "10", 0, 0, "(214, d) + (224, d) - (2814, c) - (2914, c)");
                table.Rows.Add("4.Investitii imobiliare(ct. 215 - 2815 - 2915)", "11", 0, 0, "(215, d) - (2815, c) - (2915, c)");
                table.Rows.Add("5.Imobilizari corporale in curs de executie(ct. 231 - 2931)", "12", 0, 0, "(231, d) - (2931, c) ");
                table.Rows.Add("6.Investitii imobiliare in curs de executie(ct. 235 - 2935)", "13", 0, 0, "(235, d) - (2935, c)");
                table.Rows.Add("7.Active corporale de explorare si evaluare a resurselor minerale (ct. 216 - 2816 - 2916)", "14", 0, 0, "(216, d) - (2816, c) - (2916, c)");
                table.Rows.Add("8.Active biologice productive(ct.217 + 227 - 2817 - 2917)", "15", 0, 0, "(217, d) + (227, d) - (2817, c) - (2917, c) ");
                table.Rows.Add("9.Avansuri(ct. 4093 - 4903)", "16", 0, 0, "(4093, d) - (4903, c)");
                table.Rows.Add("TOTAL(rd. 08 la 16)", "17", 0, 0, "r8+r9+r10+r11+r12+r13+r14+r15+r16");

                table.Rows.Add("III.IMOBILIZĂRI FINANCIARE", "", 0, 0, "");

                table.Rows.Add("1.Acţiuni deţinute la filiale(ct. 261 - 2961)", "18", 0, 0, "(261, d) - (2961, c)");
                table.Rows.Add("2.Împrumuturi acordate entităţilor din grup(ct. 2671 + 2672 - 2964)", "19", 0, 0, "(2671, d) + (2672, d) - (2964, c)");
                table.Rows.Add("3.Actiunile detinute la entitatile asociate si la entitatile controlate in comun(ct. 262 + 263 - 2962)", "20", 0, 0, "(262, d) + (263, d) - (2962, c) ");
                table.Rows.Add("4.Împrumuturi acordate entităţilor asociate si entitatilor controlate in comun(ct. 2673 + 2674 - 2965)", "21", 0, 0, " (2673, d) + (2674, d) - (2965, c)");
                // Spacing inside a term does not matter: "(265,d)" parses like "(265, d)". The
                // account is the first run of digits not preceded by r or another digit, and the
                // side is d whenever the piece contains a lower-case d.
                table.Rows.Add("5.Alte titluri imobilizate(ct. 265 - 2963)", "22", 0, 0, "(265,d) - (2963,c)");
                // The label lists accounts, but the formula is empty, so SumaBilant returns 0 for
                // row 23. Row 23 reaches total 24 only through a value given to it some other way.
                table.Rows.Add("6.Alte împrumuturi (ct. 2675 * +2676 * +2677 + 2678 * +2679 * -2966 * -2968 *)", "23", 0, 0, "");

                table.Rows.Add("TOTAL(rd. 18 la 23)", "24", 0, 0, "r18+r19+r20+r21+r22+r23");

                // A total of totals: row 25 depends on rows 7, 17 and 24, which in turn depend on
                // rows 1 to 23. A single top-down pass works here because every row it names comes
                // earlier in the table.
                table.Rows.Add("ACTIVE IMOBILIZATE - TOTAL(rd. 07 + 17 + 24)", "25", 0, 0, "r7+r17+r24");

                table.Rows.Add("B.ACTIVE CIRCULANTE", "", 0, 0, "");

                table.Rows.Add("I.STOCURI", "", 0, 0, "");

                // The items marked +/- in the label appear in the formula as plain debit terms,
                // such as (308, d) and (388, d). They therefore always add their debit figure. The
                // 3-digit terms match by prefix, so (301, d) also takes any 301x account.
                table.Rows.Add("1.Materii prime şi materiale consumabile(ct. 301 + 302 + 303 +/ -308 + 321 + 322 + 323 + 328 + 351 + 358 + 381 +/ -388 - 391 - 392 - 3951 - 3958 - 398)", "26", 0, 0, "(301, d) + (302, d) + (303, d) + (308, d) +(321, d) + (322, d) + (323, d) + (328, d) + (351, d) + (358, d) + (381,d) + (388,d) - (391, c)  - (3951, c) - (3958, c)  - (398, c)");
                table.Rows.Add("2.Producţia în curs de execuţie(ct. 331 + 332 + 341 +/ -348 * -393 - 3941 - 3952)", "27", 0, 0, "(331, d) + (332, d) + (341,d) + (348, d) - (393, c) - (3941, c) - (3952, c)");
                // (368, d) - (368, c) nets one account within the row: a debit of 700 and a credit
                // of 200 give 500. The same holds for 378. The 9-digit term has more than 4
                // digits, so it is matched against cont and anl joined, not against cont alone.
                table.Rows.Add("3.Produse finite şi mărfuri(ct. 345 + 346 + 347 +/ -348 * +354 + 356 + 357 + 361 + 326 +/ -368 + 371 + 327 +/ -378 - 3945 - 3946 - 3947 - 3953 - 3954 - 3955 - 3956 - 3957 - 396 - 397 - din ct. 4428)", "28", 0, 0,
                               "(345, d) + (346, d) + (347, d)  + (348, d) + (354, d) + (356, d) + (357,d) + (361, d) + (326, d) + (368, d) - (368, c) + (371,d) + (327,d) + (378,d) - (378,c) - (3945, c) - (3946, c) - (3947, c) - (3953, c) - (3954, c)  - (3955, c) - (3956, c) - (3957, c) - (396, c) - (397, c) - (442800001,c)");
                // "-(4901,c)" needs no space after the minus, because the operator is found with
                // Contains on the piece. The trailing blanks after the last ")" form a piece
                // without digits, and the length switch skips it.
                table.Rows.Add("4.Avansuri(ct. 4091 - 4901)", "29", 0, 0, "(4091,d) -(4901,c)  ");

                table.Rows.Add("TOTAL(rd. 26 la 29)", "30", 0, 0, "r26+r27+r28+r29");

                table.Rows.Add("II.CREANŢE", "", 0, 0, "");

                // Each piece after a ")" carries its own operator, so signs do not carry over.
                // Here (2966, c) is subtracted and the following (4092, d) is added again. With
                // 2675 at 1000, 2966 at 300 and 4092 at 50, the partial result is 1000 - 300 + 50
                // = 750.
                table.Rows.Add("1.Creanţe comerciale 1) (ct. 2675 * +2676 * +2678 * +2679 * -2966 * -2968 * + 4092 + 411 + 413 + 418 - 4902 - 491)", "31", 0, 0, "(2675, d) + (2676, d) + (2678, d) + (2679,d) - (2966, c) +(4092, d) + (411, d) + (413, d) + (418, d) - (4902,c) - (491, c)");
                table.Rows.Add("2.Sume de încasat de la entităţile afiliate(ct. 451 * *-495 *)", "32", 0, 0, "(451, d) - (495, c)");
                table.Rows.Add("3.Sume de încasat de la entităţile asociate si entitatile controlate in comun (ct. 453 * *-495 *)", "33", 0, 0, "(453, d) - (495, c)");
                // The 9-digit term read on the credit side in row 28 is read here on the debit
                // side. Its debit and credit sums therefore land in different rows rather than
                // being netted in one.
                table.Rows.Add("4.Alte creanţe(ct. 425 + 4282 + 431 * *+436 * *+437 * *+4382 + 441 * *+4424 + din ct.4428 * *+444 * *+445 + 446 * *+447 * *+4482 + 4582 + 4662 + 461 + 473 * *-496 + 5187)", "34", 0, 0,
                               " (425, d) + (4282, d) + (431, d)+ (436, d) + (437, d) + (4382, d) + (441, d) + (4424, d) + (444, d) + (445, d) + (446, d) + (447, d) + (4482, d) + (4582, d) + (461, d) + (473, d) - (496, c) + (5187,d) + (442800001,d)");
                table.Rows.Add("5.Capital subscris şi nevărsat(ct. 456 - 495 *)", "35", 0, 0, "(456,d) - (495,c)");
                // Row "301" sits between rows 35 and 36, and total 36 refers to it as r301. Rand
                // values are labels, not an order or an index, so rows must be looked up by the
                // value in "rand".
                table.Rows.Add("6.Creanțe reprezentând dividende repartizate în cursul exercițiului financiar (ct. 463)", "301", 0, 0, "(463,d)");

                table.Rows.Add("TOTAL(rd. 31 la 35 + 35a)", "36", 0, 0, "r31+r32+r33+r34+r35+r301");

                table.Rows.Add("III.INVESTIŢII PE TERMEN SCURT", "", 0, 0, "");

                table.Rows.Add("1.Acţiuni deţinute la entităţile afiliate(ct. 501 - 591)", "37", 0, 0, "(501, d) - (591, c)");
                table.Rows.Add("2.Alte investiţii pe termen scurt (ct. 505 + 506 + 507 + din ct. 508 - 595 - 596 - 598 + 5113 + 5114)", "38", 0, 0, "(505, d) + (506, d) + (507, d) + (508, d) + (5113,d) + (5114,d)  - (595, c) - (596, c) - (598, c)");

                table.Rows.Add("TOTAL(rd. 37 + 38)", "39", 0, 0, "r37+r38");

                // (512, d) - (512, c) nets account 512 and every 512x account, since 3-digit terms
                // match by prefix. Example: a debit sum of 3000 and a credit sum of 1200 give
                // 1800, and a larger credit gives a negative cash figure, because no max is
                // applied.
                table.Rows.Add("IV.CASA ŞI CONTURI LA BĂNCI (din ct. 508 + ct. 5112 + 512 + 531 + 532 + 541 + 542)", "40", 0, 0, "(508, d) +(5112, d) + (512, d) - (512, c) + (531, d) + (532, d) + (541, d) + (542, d) ");

                table.Rows.Add("ACTIVE CIRCULANTE -TOTAL(rd. 30 + 36 + 39 + 40)", "41", 0, 0, "r30 + r36 + r39 + r40");

                // Row 42 adds rows 43 and 44, which are added after it. Row 44 has an empty
                // formula, so row 42 equals row 43 unless row 44 receives a value another way.
                table.Rows.Add("C.CHELTUIELI ÎN AVANS(ct. 471)(rd.43 + 44)", "42", 0, 0, "r43+r44");

                table.Rows.Add("Sume de reluat intr-o perioada de pana la un an(din ct. 471 *)", "43", 0, 0, "(471,d)");
                table.Rows.Add("Sume de reluat intr-o perioada mai mare de un an(din ct. 471 *)", "44", 0, 0, "");

                table.Rows.Add("D.DATORII: SUMELE CARE TREBUIE PLĂTITE ÎNTR - O PERIOADĂ DE PÂNĂ  LA 1 AN", "", 0, 0, "");

                table.Rows.Add("1.Împrumuturi din emisiunea de obligaţiuni, prezentându-se separat împrumuturile din emisiunea de obligaţiuni convertibile(ct. 161 + 1681 - 169)", "45", 0, 0, "(161, c) + (1681,c) - (169,c)");

                table.Rows.Add("2.Sume datorate instituţiilor de credit(ct. 1621 + 1622 + 1624 + 1625 + 1627 + 1682 + 5191 + 5192 + 5198)", "46", 0, 0,
                               "(1621,c) + (1622,c) + (1624,c) + (1625,c) + (1627,c) + (1682,c) + (5191,c) + (5192,c) + (5198,c)");

                table.Rows.Add("3.Avansuri încasate în contul comenzilor(ct. 419)", "47", 0, 0, "(419,c) ");
                table.Rows.Add("4.Datorii comerciale - furnizori(ct. 401 + 404 + 408)", "48", 0, 0, " (401, c) + (404, c) + (408, c) ");

                table.Rows.Add("5.Efecte de comerţ de plătit(ct. 403 + 405)", "49", 0, 0, "(403, c) +  (405, c)");
                table.Rows.Add("6.Sume datorate entităţilor din grup(ct. 1661 + 1685 + 2691 + 451 * **)", "50", 0, 0, "(1661,c) + (1685,c) + (2691,c) + (451,c)");
                table.Rows.Add("7.Sume datorate entităţilor asociate si entitatilor controlate in comun(ct. 1663 + 1686 + 2692 + 2693 + 453 * **)", "51", 0, 0, "(1663,c)+(1686,c)+(2692,c)+(2693,c)");
                table.Rows.Add("8.Alte datorii, inclusiv datoriile fiscale şi datoriile privind asigurările sociale (ct. 1623 + 1626 + 167 + 1687 + 2695 + 421 + 423 + 424 + 426 + 427 + 4281 + 431 * **+436 * **+437 * **+4381 + 441 * **+4423 + 4428 * **+444 * **+446 * **+ 447 * **+4481 + 455 + 456 * **+457 + 4581 + 462 + 4661 + 467 + 473 * **+509 + 5186 + 5193 + 5194 + 5195 + 5196 + 5197)", "52", 0, 0,
                               "(2695,c) + (421,c) + (423,c) + (424,c) + (426,c) + (427,c) + (4281,c) + (431, c)  + (436, c) + (437, c)+ (4381, c) + (441, c) + (4423, c) + (444, c) + (446, c) + (447, c) + (4481, c) + (455, c) + (456, c) + (457, c) + (4581, c) + (462, c) + (467, c) + (4661, c) + (473, c) + (509,c) + (5186,c) + (5193,c) + (5194,c) + (5195,c) + (5196,c) + (5197,c) + (442800002,c)");

                table.Rows.Add("TOTAL(rd. 45 la 52)", "53", 0, 0, "r45+r46+r47+r48+r49+r50+r51+r52");

                // Row 54 refers forward to rows 70, 73 and 76, which are added much further down.
                // Evaluating rN terms strictly in table order would read those rows before they
                // are set.
                table.Rows.Add("E.ACTIVE CIRCULANTE NETE / DATORII CURENTE NETE  (rd. 41 + 43 - 53 - 70 - 73 - 76)", "54", 0, 0, "r41+r43-r53-r70-r73-r76");

                table.Rows.Add("F.TOTAL ACTIVE MINUS DATORII CURENTE(rd. 25 + 44 + 54)", "55", 0, 0, "r25+r44+r54");

                table.Rows.Add("G.DATORII: SUMELE CARE TREBUIE PLĂTITE ÎNTR - O PERIOADA  MAI MARE DE 1 AN", "", 0, 0, "");

                table.Rows.Add("1.Împrumuturi din emisiunea de obligaţiuni, prezentându-se separat împrumuturile din emisiunea de obligaţiuni convertibile(ct. 161 + 1681 - 169)", "56", 0, 0, "(162, c) + (168, c) - (169, c)");

                // Rows 57 to 62 have empty formulas and evaluate to 0 in SumaBilant. Total 64 only
                // gains from them if they are given values elsewhere.
                table.Rows.Add("2.Sume datorate instituţiilor de credit(ct. 1621 + 1622 + 1624 + 1625 + 1627 + 1682 + 5191 + 5192 + 5198)", "57", 0, 0,
                               "");

                table.Rows.Add("3.Avansuri încasate în contul comenzilor(ct. 419)", "58", 0, 0, "");
                table.Rows.Add("4.Datorii comerciale - furnizori(ct. 401 + 404 + 408)", "59", 0, 0, "");

                table.Rows.Add("5.Efecte de comerţ de plătit(ct. 403 + 405)", "60", 0, 0, "");
                table.Rows.Add("6.Sume datorate entităţilor din grup(ct. 1661 + 1685 + 2691 + 451 * **)", "61", 0, 0, "");
                table.Rows.Add("7.Sume datorate entităţilor asociate si entităţilor controlate in comun (ct. 1663 + 1686 + 2692 + 2693 + 453 * **)", "62", 0, 0, "");
                table.Rows.Add("8.Alte datorii, inclusiv datoriile fiscale şi datoriile privind asigurările sociale (ct. 1623 + 1626 + 167 + 1687 + 2695 + 421 + 423 + 424 + 426 + 427 + 4281 + 431 * **+436 * **+437 * **+4381 + 441 * **+4423 + 4428 * **+444 * **+446 * **+ 447 * **+4481 + 455 + 456 * **+4581 + 462 + 4661 + 467 + 473 * **+509 + 5186 + 5193 + 5194 + 5195 + 5196 + 5197)", "63", 0, 0,
                               "(1623,c) + (1626,c) + (167, c) + (1687,c)");

                table.Rows.Add("TOTAL(rd.56 la 63)", "64", 0, 0, "r56+r57+r58+r59+r60+r61+r62+r63");

                table.Rows.Add("H.PROVIZIOANE", "", 0, 0, "");

                table.Rows.Add("1.Provizioane pentru beneficiile angajatilor(ct. 1515 + 1517)", "65", 0, 0, "(1515, c)+(1517, c)");

                table.Rows.Add("2.Provizioane pentru impozite(ct. 1516)", "66", 0, 0, "(1516, c)");

                table.Rows.Add("3.Alte provizioane(ct. 1511 + 1512 + 1513 + 1514 + 1518)", "67", 0, 0, "(1511, c)+(1512, c)+(1513, c)+(1514, c)+(1518, c)");

                table.Rows.Add("TOTAL(rd. 65 la 67)", "68", 0, 0, "r65+r66+r67");

                table.Rows.Add("I.VENITURI ÎN AVANS", "", 0, 0, "");

                // Row 69 is the sum of rows 70 and 71. Row 71 has no formula, so with nothing else
                // entered row 69 equals row 70, the credit of 475.
                table.Rows.Add("1.Subvenţii pentru investiţii(ct. 475)(rd. 70 + 71)", "69", 0, 0, "r70+r71");

                table.Rows.Add("Sume de reluat intr-o perioada de pana la un an(din ct. 475 *)", "70", 0, 0, "(475, c)");
                table.Rows.Add("Sume de reluat intr-o perioada mai mare de un an(din ct. 475 *)", "71", 0, 0, "");

                table.Rows.Add("2.Venituri înregistrate în avans(ct. 472)(rd.73 + 74)", "72", 0, 0, "r73+r74");

                table.Rows.Add("Sume de reluat intr-o perioada de pana la un an(din ct. 472 *)", "73", 0, 0, "(472, c)");
                table.Rows.Add("Sume de reluat intr-o perioada mai mare de un an(din ct. 472 *)", "74", 0, 0, "");

                table.Rows.Add("3.Venituri în avans aferente activelor primite prin transfer de la clienţi (ct. 478)(rd.76 + 77)", "75", 0, 0, "r76+r77");

                table.Rows.Add("Sume de reluat intr-o perioada de pana la un an(din ct. 478 *)", "76", 0, 0, "(478, c)");
                table.Rows.Add("Sume de reluat intr-o perioada mai mare de un an(din ct. 478 *)", "77", 0, 0, "");

                table.Rows.Add("Fond comercial negativ(ct.2075)", "78", 0, 0, "(2075, c)");

                table.Rows.Add("TOTAL(rd. 69 + 72 + 75 + 78)", "79", 0, 0, "r69+r72+r75+r78");

                table.Rows.Add("J.CAPITAL ŞI REZERVE", "", 0, 0, "");

                table.Rows.Add("I.CAPITAL", "", 0, 0, "");

                table.Rows.Add("1.Capital subscris vărsat(ct. 1012)", "80", 0, 0, "(1012, c)");

                table.Rows.Add("2.Capital subscris nevărsat(ct. 1011)", "81", 0, 0, "(1011, c)");

                table.Rows.Add("3.Patrimoniul regiei(ct. 1015)", "82", 0, 0, "(1015, c)");

                table.Rows.Add("4.Patrimoniul institutelor naţionale de cercetare-dezvoltare(ct. 1018)", "83", 0, 0, "(1018, c)");

                table.Rows.Add("5.Alte elemente de capitaluri proprii(1031)", "84", 0, 0, "(1031, c)");

                table.Rows.Add("TOTAL(rd. 80 la 84)", "85", 0, 0, "r80+r81+r82+r83+r84");

                table.Rows.Add("II.PRIME DE CAPITAL(ct. 104)", "86", 0, 0, "(104, c)");

                table.Rows.Add("III.REZERVE DIN REEVALUARE(ct. 105)", "87", 0, 0, "(105, c) ");

                table.Rows.Add("IV.REZERVE", "", 0, 0, "");

                table.Rows.Add("1.Rezerve legale(ct. 1061)", "88", 0, 0, "(1061, c)");

                table.Rows.Add("2.Rezerve statutare sau contractuale(ct. 1063)", "89", 0, 0, "(1063, c)");

                table.Rows.Add("3.Alte rezerve(ct. 1068)", "90", 0, 0, "(1068, c)");

                table.Rows.Add("TOTAL(rd. 88 la 90)", "91", 0, 0, "r88+r89+r90");

                table.Rows.Add("Acţiuni proprii(ct. 109)", "92", 0, 0, "(109, d)");

                table.Rows.Add("Câştiguri legate de instrumentele de capitaluri proprii(ct. 141)", "93", 0, 0, "");

                table.Rows.Add("Pierderi legate de instrumentele de capitaluri proprii(ct. 149)", "94", 0, 0, "");

                // "max[...]" makes SumaBilant clamp the running total at zero after each term.
                // With 117 credit at 500 and debit at 800: the first term gives 500, then 500 -
                // 800 = -300 is clamped to 0. Row 96, written the other way round, gives 800 - 500
                // = 300, so at most one of the pair is positive.
                table.Rows.Add("V.PROFITUL SAU PIERDEREA REPORTAT(Ă) SOLD C(ct. 117)", "95", 0, 0, "max[ (117, c) - (117, d)]");

                table.Rows.Add("SOLD D(ct. 117)", "96", 0, 0, "max[ (117, d) - (117, c)]");

                table.Rows.Add("SOLD C(ct. 121)", "97", 0, 0, "max[ (121, c) - (121, d)]");

                table.Rows.Add("SOLD D(ct. 121)", "98", 0, 0, "max[ (121, d) - (121, c)]");

                table.Rows.Add("Repartizarea profitului(ct. 129)", "99", 0, 0, "(129, d)");

                // A signed combination of rows, in which 92, 94, 96, 98 and 99 are subtracted.
                // Example: rows 85 = 10000, 91 = 2000, 95 = 5000, 97 = 3000 and 99 = 150, with the
                // others at 0, give 10000 + 2000 + 5000 + 3000 - 150 = 19850.
                table.Rows.Add("CAPITALURI PROPRII -TOTAL(rd. 85 + 86 + 87 + 91 - 92 + 93 - 94 + 95 - 96 + 97 - 98 - 99)", "100", 0, 0, "r85+r86+r87+r91-r92+r93-r94+r95-r96+r97-r98-r99");

                table.Rows.Add("Patrimoniul public (ct. 1016)", "101", 0, 0, "(1016, c)");

                table.Rows.Add("Patrimoniul privat(ct. 1017) 2)", "102", 0, 0, "(1017, c)");

                // The label shows two ways to reach the same total, but the formula holds only
                // r100+r101+r102. The second bracket, rows 25+41+42-53-64-68-79, is not computed
                // anywhere in this table.
                table.Rows.Add("CAPITALURI - TOTAL(rd.100+101+102) (rd.25+41+42-53-64-68-79)", "103", 0, 0, "r100+r101+r102");

                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds the short layout, with rand "1" to "49" plus "301" and "302", and unnumbered
        /// headings at sections A, B, J, V and VI. It has the same six columns as F10_BL, and
        /// bt_formula again stays DBNull because each row gets five values. Groups of accounts
        /// collapse into single rows, mostly through 3-digit prefix terms.
        /// </summary>
        public static DataTable F10_BS()
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sold_ini", typeof(int));
                table.Columns.Add("sold_fin", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));
                table.Columns.Add("bt_formula", typeof(string));

                table.Rows.Add("A.ACTIVE IMOBILIZATE", "", 0, 0, "");

                // The 3-digit terms 280 and 290 match by prefix. They therefore take every 280x
                // and 290x account that F10_BL lists one by one, such as 2801 and 2803.
                table.Rows.Add("I.IMOBILIZĂRI NECORPORALE (ct.201+203+205+206+2071+4094+208-280-290-4904)", "1", 0, 0, "(201, d) + (203, d) + (205, d) + (206, d) + (2071, d) + (208, d) + (4094, d) - (280, c) - (290, c) - (4904, c)");
                table.Rows.Add("II.IMOBILIZĂRI CORPORALE (ct.211+212+213+214+215+216+217+223+224+227+231+235+4093-281-291-2931-2935)", "2", 0, 0, "(211, d) + (212, d) + (213, d) + (214, d)+ (215, d)+ (216, d)+ (217, d) + (223, d) + (224, d) + (227, d)+ (231, d) + (235, d) + (4093, d) - (281, c) - (291,c) - (2931,c) - (2935,c) - (4903,c)");
                table.Rows.Add("III.IMOBILIZĂRI FINANCIARE (ct.261+262+263+265+266+267-296)", "3", 0, 0, "(261, d) +(262, d) + (263, d) + (265, d) - (296, c)");
                table.Rows.Add("ACTIVE IMOBILIZATE – TOTAL (rd.01+02+03)", "4", 0, 0, "r1+r2+r3");

                table.Rows.Add("B.ACTIVE CIRCULANTE", "", 0, 0, "");

                // (394, c) and (395, c) are prefixes covering every 394x and 395x account. (368,
                // d) - (368, c) and (378, d) - (378, c) net those accounts inside the row, as in
                // F10_BL.
                table.Rows.Add("I.STOCURI (ct.301+302+303+321+322+/-308+323+326+327+328+331+332+341+345+346+347+/-348+351+354+356+357+358+361+/-368+371+/-378+381+/-388+4091-391-392-393-394-395-396-397-398-din ct.4428)", "5", 0, 0, "(301, d) + (302, d) + (303, d) + (308, d) +(321, d) + (322, d) + (323, d) + (326, d) + (327, d) + (328, d)  + (331, d) + (332, d) + (341, d) + (345, d) + (346, d) + (347, d) + (348, d) + (351, d) + (354, d) + (356, d) + (357,d) + (358, d) + (361, d)  + (368, d) - (368, c) + (371,d) + (378,d) - (378,c) + (381,d) + (388,d) + (4091, d) - (391, c) - (392, c) - (393, c) - (394, c) - (395, c) - (396, c) - (397, c) - (398, c) - (442800001,c) - (4901,c)");
                // This row has rand "301" and is combined with row "302" into row 6. The term
                // (267, d) is a prefix and so takes every 267x account. (296, c) is subtracted as
                // a prefix term in both this row and row 3.
                table.Rows.Add("II.CREANŢE (ct.267-296+4092+411+413+418+425+4282+431+437+4382+441+4424+din ct.4428+444+445+446+447+4482+451+453+456+4582+461+4662+473-491-495-496+5187)", "301", 0, 0,
                               "(267, d) - (296, c) + (4092, d) + (411, d) + (413, d) + (418, d) + (425, d) + (4282, d) + (431, d)  + (436, d) + (437, d) + (4382, d) + (441, d) + (4424, d) + (444, d) + (445, d) + (446, d) + (447, d) + (4482, d) + (451, d) +(456, d) + (4582, d) + (461, d) + (473, d) - (491, c) - (495, c) - (496, c) + (5187,d) + (442800001, d) - (4902, c)");
                table.Rows.Add("2. Creante repr. dividende ... ", "302", 0, 0, "(463, d)");

                // Row 6 is made only of rows "301" and "302", both added above it. The label text
                // does not name them, but the formula does.
                table.Rows.Add("TOTAL (rd. 6+7)", "6", 0, 0, "r301+r302");

                table.Rows.Add("III. INVESTIŢII PE TERMEN SCURT (ct.501+505+506+507+din ct.508+5113+5114-591-595-596-598)", "7", 0, 0, "(501, d) + (505, d) + (506, d) + (507, d) + (508, d) + (5113,d) + (5114,d) - (591, c) - (595, c) - (596, c) - (598, c)");

                table.Rows.Add("IV.CASA ŞI CONTURI LA BĂNCI (din ct.508+5112+512+531+532+541+542)", "8", 0, 0, "(5112, d) + (512, d) - (512, c) + (531, d) + (532, d) + (541, d) + (542, d)");

                table.Rows.Add("ACTIVE CIRCULANTE – TOTAL (rd.05+06+07+08)", "9", 0, 0, "r5+r6+r7+r8");

                table.Rows.Add("C.CHELTUIELI ÎN AVANS (ct.471) (rd.11+12)", "10", 0, 0, "r11+r12");

                table.Rows.Add("Sume de reluat într-o perioadă de până la un an (din ct.471)", "11", 0, 0, "(471, d)");
                table.Rows.Add("Sume de reluat într-o perioadă mai mare de un an (din ct.471)", "12", 0, 0, "");

                // (519, c) is a prefix that takes every 519x account in one term. Only credit
                // sides are read, so a debit balance on any of these accounts does not reduce the
                // row.
                table.Rows.Add("D.DATORII: SUMELE CARE TREBUIE PLĂTITE ÎNTR-O PERIOADĂ DE PÂNĂ LA UN AN  (ct.161+162+166+167+168-169+269+401+403+404+405+408+419+421+423+424+426+427+4281+431+437+4381+441+4423+4428+444+446+447+4481+451+453+455+456+457+4581+462+4661+467+473+509+5186+519)", "13", 0, 0,
                               "(161, c) + (166, c) + (269, c) + (401, c) + (403, c) + (404, c) + (405, c) + (408, c) + (419, c) + (421, c) + (423, c) + (424, c) + (426, c) + (427, c) + (4281, c) + (431, c) + (436, c)  + (437, c) + (4381, c) + (441, c) + (4423, c) + (444, c) + (446, c) + (447, c) + (4481, c)  + (451, c) + (455, c) + (456, c) + (457, c) + (4581, c) + (462, c)+(467,c) + (473, c) + (509, c)  + (5186, c)  + (519, c)  + (442800002,c)");

                // Row 14 subtracts rows 20, 23 and 26, all added further down. Those rows must
                // have values before row 14 can be computed.
                table.Rows.Add("E.ACTIVE CIRCULANTE NETE/DATORII CURENTE NETE (rd.09+11-13-20-23-26)", "14", 0, 0, "r9+r11-r13-r20-r23-r26");

                table.Rows.Add("F.TOTAL ACTIVE MINUS DATORII CURENTE (rd.04+12+14)", "15", 0, 0, "r4+r12+r14");

                table.Rows.Add("G.DATORII: SUMELE CARE TREBUIE PLĂTITE ÎNTR-O PERIOADĂ MAI MARE DE UN AN (ct.161+162+166+167+168-169+269+401+403+404+405+408+419+421+423+424+426+427+4281+431+437+4381+441+4423+4428+444+446+447+4481+451+453+455+456+457+4581+462+4661+467+473+509+5186+519)", "16", 0, 0,
                               "(162, c) + (167, c) + (168, c) - (169, c)");

                table.Rows.Add("H.PROVIZIOANE (ct. 151)", "17", 0, 0, "(151, c)");

                table.Rows.Add("I.VENITURI ÎN AVANS (rd.19+22+25+28), din care:", "18", 0, 0, "r19+r22+r25+r28");

                // Row 19 reads account 475 itself rather than adding rows 20 and 21. Row 20 reads
                // the same term and row 21 is empty, so rows 19 and 20 evaluate to the same
                // amount.
                table.Rows.Add("1.Subvenţii pentru investiţii (ct.475), (rd. 20+21):", "19", 0, 0, "(475, c)");

                table.Rows.Add("  Sume de reluat într-o perioadă de până la un an (din ct.475)", "20", 0, 0, "(475, c)");
                table.Rows.Add("  Sume de reluat într-o perioadă mai mare de un an (din ct.475)", "21", 0, 0, "");

                table.Rows.Add("2.Venituri înregistrate în avans (ct.472), (rd.23+24):", "22", 0, 0, "r23+r24");

                table.Rows.Add("  Sume de reluat într-o perioada de pâna la un an (ct.472)", "23", 0, 0, "(472, c)");
                table.Rows.Add("  Sume de reluat într-o perioada mai mare de un an (ct.472)", "24", 0, 0, "");

                table.Rows.Add("3.Venituri în avans aferente activelor primite prin transfer de la clienţi (ct.478),(rd.26+27):", "25", 0, 0, "r26+r27");

                table.Rows.Add("  Sume de reluat într-o perioadă de până la un an (din ct.478)", "26", 0, 0, "(478, c)");
                table.Rows.Add("  Sume de reluat într-o perioadă mai mare de un an (din ct.478)", "27", 0, 0, "");
                table.Rows.Add("  Fond comercial negativ (ct.2075)", "28", 0, 0, "(2075, c)");

                table.Rows.Add("J.CAPITAL ŞI REZERVE", "", 0, 0, "");

                table.Rows.Add("I.CAPITAL (rd.30+31+32+33+34), din care: ", "29", 0, 0, "r30+r31+r32+r33+r34");

                table.Rows.Add("  1.Capital subscris varsat (ct.1012)", "30", 0, 0, "(1012, c)");

                table.Rows.Add("  2.Capital subscris nevarsat (ct.1011)", "31", 0, 0, "(1011, c)");

                table.Rows.Add("  3.Patrimoniul regiei (ct.1015)", "32", 0, 0, "(1015, c)");

                table.Rows.Add("  4.Patrimoniul institutelor nationale de cercetare-dezvoltare (ct.1018)", "33", 0, 0, "(1018, c)");

                table.Rows.Add("  5.Alte elemente de capitaluri proprii (ct.1031)", "34", 0, 0, "(1031, c)");

                table.Rows.Add("II.PRIME DE CAPITAL (ct.104)", "35", 0, 0, "(104, c)");

                table.Rows.Add("III.REZERVE DIN REEVALUARE (ct.105)", "36", 0, 0, "(105, c)");

                table.Rows.Add("IV.REZERVE (ct.106)", "37", 0, 0, "(106, c)");

                // A 3-digit term (109, d) already covers 1091, 1092 and 1095 by prefix. Own shares
                // are a debit balance, subtracted in total 46.
                table.Rows.Add("   Acţiuni proprii (ct.109)", "38", 0, 0, "(109, d)");

                table.Rows.Add("   Câstiguri legate de instrumentele de capitaluri proprii (ct.141)", "39", 0, 0, "(141, c)");

                table.Rows.Add("   Pierderi legate de instrumentele de capitaluri proprii (ct.149)", "40", 0, 0, "(149, d) ");

                table.Rows.Add("V.PROFITUL SAU PIERDEREA EXERCITIULUI REPORTAT(A) (ct.117)", "", 0, 0, "");

                // Rows 41 and 42 (and 43 and 44 for account 121) use opposite differences under
                // max. For each account, at most one row of the pair is above zero, and both are 0
                // when debit and credit are equal.
                table.Rows.Add("    SOLD C (ct.117)", "41", 0, 0, "max[ (117, c) - (117, d)]");

                table.Rows.Add("    SOLD D (ct.117)", "42", 0, 0, "max[ (117, d) - (117, c)]");

                table.Rows.Add("VI.PROFITUL SAU PIERDEREA EXERCITIULUI FINANCIAR (ct. 121)", "", 0, 0, "");

                table.Rows.Add("    SOLD C (ct.121)", "43", 0, 0, "max[ (121, c) - (121, d)]");

                table.Rows.Add("    SOLD D (ct.121)", "44", 0, 0, "max[ (121, d) - (121, c)]");

                table.Rows.Add("Repartizarea profitului (ct.129)", "45", 0, 0, "(129, d)");

                // Example: rows 29 = 200, 37 = 40, 42 = 100, 43 = 300 and 45 = 15, with the others
                // at 0, give 200 + 40 - 100 + 300 - 15 = 425. A carried-forward debit in row 42
                // lowers the total.
                table.Rows.Add("CAPITALURI PROPRII - TOTAL (rd.29+35+36+37-38+39-40+41-42+43-44-45)", "46", 0, 0, "r29+r35+r36+r37-r38+r39-r40+r41-r42+r43-r44-r45");

                table.Rows.Add("    Patrimoniul public (ct.1016)", "47", 0, 0, "(1016, c)");

                table.Rows.Add("    Patrimoniu privat (ct.1017)", "48", 0, 0, "(1017, c)");

                table.Rows.Add("CAPITALURI - TOTAL (rd.46+47+48)", "49", 0, 0, "r46+r47+r48");

                return table;
            }
            catch (Exception ex)
            {
                throw;
            }

        }


        /// <summary>
        /// Builds an income-and-expense layout with rand "1" to "70" and the 3xx rows "301" to
        /// "317"; the numbers 5, 38 and 67 are never used. Income rows read credit sides and
        /// expense rows debit sides. Totals and the profit and loss pairs are rN formulas, so
        /// SumaBilant returns 0 for them. bt_formula stays DBNull on every row.
        /// </summary>
        public static DataTable F20()
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sold_ini", typeof(int));
                table.Columns.Add("sold_fin", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));
                table.Columns.Add("bt_formula", typeof(string));

                // Rows 1 and 301 carry the same formula, so they come out equal unless row 301 is
                // given a value another way.
                table.Rows.Add("1. Cifra de afaceri netã (rd. 02+03-04+06))", "1", 0, 0, "r2+r3-r4+r6");
                table.Rows.Add("   - din care, cifra de afaceri netă corespunzătoare activității preponderente efectiv desfășurate", "301", 0, 0, "r2+r3-r4+r6");

                table.Rows.Add("   Productia vânduta (ct.701+702+703+704+705+706+708)", "2", 0, 0, "(701, c) + (702, c) + (703, c) + (704, c) + (705, c) + (706, c) + (708, c)");
                table.Rows.Add("   Venituri din vânzarea marfurilor (ct.707)", "3", 0, 0, "(707, c)");

                table.Rows.Add("   Reduceri comerciale acordate (ct. 709)", "4", 0, 0, "(709, d)");
                table.Rows.Add("   Venituri din subventii de exploatare aferente cifrei de afaceri nete (ct.7411)", "6", 0, 0, "(7411, c)");

                table.Rows.Add("2. Venituri aferente costului productiei în curs de executie (ct.711+712)", "", 0, 0, "");

                // Rows 7 and 8 have empty formulas, so SumaBilant gives 0 for both. They still
                // appear in total 16 as +r7 and -r8, so values entered there change the total.
                table.Rows.Add("         Sold C", "7", 0, 0, "");
                table.Rows.Add("         Sold D", "8", 0, 0, "");

                table.Rows.Add("3. Venituri din producția de imobilizări necorporale si corporale (ct.721+722)", "9", 0, 0, "(721, c) + (722, c)");

                table.Rows.Add("4. Venituri din reevaluarea imobilizărilor corporale (ct.755)", "10", 0, 0, "(755, c)");

                table.Rows.Add("5. Venituri din producţia de investiţii imobiliare (ct.725)", "11", 0, 0, "(725, c)");

                table.Rows.Add("6. Venituri din subvenții de exploatare (ct.7412+7413+7414+7415+7416+7417+7419)", "12", 0, 0, "(7412, c)+(7413, c)+(7414, c)+(7415, c)+(7416,c)+(7417, c)+(7419, c)");

                table.Rows.Add("7. Alte venituri din exploatare (ct.751+758+7815)", "13", 0, 0, "(751, c) + (758, c) + (7815, c)");

                table.Rows.Add("   - din care, venituri din subvenții pentru investiții (ct. 7584)", "14", 0, 0, "(7584, c)");

                table.Rows.Add("   - din care, venituri din fondul comercial negativ (ct. 7815)", "15", 0, 0, "(7815, c)");

                // Row 16 repeats the parts of row 1 (r2 + r3 - r4 + r6) instead of naming r1. It
                // therefore does not depend on row 1 being filled, only on rows 2 to 13.
                table.Rows.Add("VENITURI DIN EXPLOATARE - TOTAL (rd.01+07-08+09+10+11+12+13)", "16", 0, 0, "r2 + r3 - r4 + r6 + r7 - r8 + r9 + r10 + r11 + r12 + r13");

                table.Rows.Add("8. a) Cheltuieli cu materiile prime si materialele consumabile (ct.601+602)", "17", 0, 0, "(601, d) + (602, d)");
                table.Rows.Add("   Alte cheltuieli materiale (ct.603+604+606+608)", "18", 0, 0, "(603, d) + (604, d) + (606, d) + (608, d)");
                table.Rows.Add("   b) Cheltuieli privind utilitatile (ct.605) din care:", "19", 0, 0, "(605, d)");
                table.Rows.Add("   - din care, cheltuieli privind consumul de energie (ct. 6051)", "302", 0, 0, "(6051, d)");
                table.Rows.Add("   - din care, cheltuieli privind consumul de gaze naturale (ct. 6053)", "303", 0, 0, "(6053, d)");
                table.Rows.Add("   c) Cheltuieli privind marfurile (ct.607)", "20", 0, 0, "(607, d)");
                table.Rows.Add("   Reduceri comerciale primite (ct.609)", "21", 0, 0, "(609, c)");

                table.Rows.Add("9. Cheltuieli cu personalul (rd.23+24) din care:", "22", 0, 0, "r23+r24");

                table.Rows.Add("   a) Salarii si indemnizatii (ct.641+642+643+644)", "23", 0, 0, "(641, d) + (642, d) + (643, d) + (644, d)");
                table.Rows.Add("   b) Cheltuieli cu asigurarile si protectia sociala (ct.645+646)", "24", 0, 0, "(645, d) + (646, d)");

                // Row 25 uses row 306, which is added after it. A top-down evaluation of rN terms
                // would read row 306 before it is set.
                table.Rows.Add("10.a) Ajustãri de valoare privind imobilizãrile corporale si necorporale (rd.25 a + 26-27)", "25", 0, 0, "r306+r26-r27");

                table.Rows.Add("   a.1) Cheltuieli de exploatare privind amortizarea imobilizărilor (ct.6811)", "306", 0, 0, "(6811, d)");

                table.Rows.Add("   a.1) Alte cheltuieli (ct.6813 + 6817+ din ct.6818)", "26", 0, 0, "(6813, d)  + (6817, d) + (6818, d)");

                table.Rows.Add("   a.2) Venituri (ct.7813 + din ct.7818)", "27", 0, 0, "(7813, c)+(7818,c)");

                table.Rows.Add("   b) Ajustãri de valoare privind activele circulante (rd.29-30)", "28", 0, 0, "r29-r30");

                table.Rows.Add("   b.1) Cheltuieli (ct.654+6814+din ct.6818)", "29", 0, 0, "(654, d) + (6814, d)");

                table.Rows.Add("   b.2) Venituri (ct.754+7814+din ct.7818)", "30", 0, 0, "(754, c) + (7814, c)");

                // The 3xx rows are listed after rows 32 to 37 in the formula, not in table order.
                // Rows 307 to 309 and 311, 313 and 315 are left out, because they are breakdowns
                // of rows already counted.
                table.Rows.Add("11.Alte cheltuieli de exploatare (rd. 32+33+310+312+314+316+34+35+36+37)", "31", 0, 0, "r32+r33+r34+r35+r36+r37+r310+r312+r314+r316");

                table.Rows.Add("11.1. Cheltuieli privind prestatile externe (ct.611+613+614+615+621+622+623+624+625+626+627+628)", "32", 0, 0, "(611, d) + (613, d) + (614, d) + (615, d) + (621, d) + (622, d) + (623, d) + (624, d) + (625, d) + (626, d) + (627, d) + (628, d)");
                // (612, d) is a prefix and so includes 6121, 6122 and 6123. Rows 307 to 309 read
                // those 4-digit accounts exactly, which makes them a breakdown of row 33 rather
                // than additions to it.
                table.Rows.Add("11.2. Cheltuieli cu redevențele, locațiile de gestiune și chiriile(ct. 612),din care: ", "33", 0, 0, " (612, d) ");

                table.Rows.Add("     -cheltuieli cu redevențe (ct. 6121)", "307", 0, 0, "(6121, d)");
                table.Rows.Add("     -cheltuieli cu locațiile de gestiune (ct. 6122)", "308", 0, 0, "(6122, d)");
                table.Rows.Add("     -cheltuieli cu chiriile (ct. 6123)", "309", 0, 0, "(6123, d)");

                table.Rows.Add("11.3. Cheltuieli aferente drepturilor de proprietate intelectuală (ct. 616)", "310", 0, 0, "(616, d)");
                // Rows 311, 313 and 315 have empty formulas, so they evaluate to 0 unless filled
                // in some other way.
                table.Rows.Add("     -din care, cheltuielile în relația cu entitățile afiliate", "311", 0, 0, "");

                table.Rows.Add("11.4. Cheltuieli de management (ct. 617)", "312", 0, 0, "(617, d)");
                table.Rows.Add("     -din care, cheltuielile în relația cu entitățile afiliate", "313", 0, 0, "");

                table.Rows.Add("11.5. Cheltuieli de consultanță (ct. 618)", "314", 0, 0, "(618, d)");
                table.Rows.Add("     -din care, cheltuielile în relația cu entitățile afiliate", "315", 0, 0, "");

                table.Rows.Add("11.6. Chelt. cu alte impoz., taxe și vărsăm. asimilate; chelt. reprezentând transferuri și contribuții datorate în baza unor acte normative speciale(ct. 635 + 6586 *)", "316", 0, 0, "(635, d) + (6586, d)");

                table.Rows.Add("11.7. Cheltuieli cu protecţia mediului înconjurător (ct.652)", "34", 0, 0, "(652, d)");

                table.Rows.Add("11.8. Cheltuieli din reevaluarea imobilizărilor corporale (ct.655)", "35", 0, 0, "(655, d)");

                table.Rows.Add("11.9. Cheltuieli privind calamităţile şi alte evenimente similare (ct.6587)", "36", 0, 0, "(6587, d)");

                table.Rows.Add("11.10. Alte cheltuieli (ct.651+6581+6582+6583+6588)", "37", 0, 0, "(6581, d) + (6582, d) + (6583, d) + (6588, d)");

                // Row 39 has no max, so it can be negative: 800 of 6812 debit and 300 of 7812
                // credit give 500, and the reverse gives -500. Subtracting rows 21, 27, 30 and 41
                // works the same way.
                table.Rows.Add("12.Ajustãri privind provizioanele (rd.40-41)", "39", 0, 0, "r40-r41");
                table.Rows.Add("   - Cheltuieli (ct.6812)", "40", 0, 0, "(6812, d)");
                table.Rows.Add("   - Venituri (ct.7812)", "41", 0, 0, "(7812, c)");

                table.Rows.Add("CHELTUIELI DE EXPLOATARE – TOTAL (rd.17 la 20-21+22+25+28+31+39)", "42", 0, 0, "r17+r18+r19+r20-r21+r22+r25+r28+r31+r39");

                table.Rows.Add("PROFITUL SAU PIERDEREA DIN EXPLOATARE:", "", 0, 0, "");

                // The profit and loss rows use opposite differences under max, so if max means a
                // clamp at zero, as in SumaBilant, at most one of them is positive. For row 16 =
                // 9000 and row 42 = 7000, row 43 gives 2000 and row 44 gives 0.
                table.Rows.Add("   - Profit (rd.16-42)", "43", 0, 0, "max(r16-r42)");
                table.Rows.Add("   - Pierdere (rd.42-16)", "44", 0, 0, "max(r42-r16)");

                table.Rows.Add("13. Venituri din interese de participare (ct.7611+7612+7613)", "45", 0, 0, "(7611, c) + (7612, c) + (7613, c)");
                table.Rows.Add("   - din care, veniturile obtinute de la entitatile afiliate", "46", 0, 0, "");

                table.Rows.Add("14. Venituri din dobânzi (ct.766)", "47", 0, 0, "(766, c)");
                table.Rows.Add("    - din care, veniturile obtinute de la entitatile afiliate", "48", 0, 0, "");

                table.Rows.Add("15. Venituri din subvenţii de exploatare pentru dobânda datorată (ct.7418)", "49", 0, 0, "(7418, c)");

                table.Rows.Add("16. Alte venituri financiare (ct.7615+762+764+765+767+768)", "50", 0, 0, "(7615, c) + (762, c) + (764, c) + (765, c) + (767, c) + (768, c)");

                table.Rows.Add("    - din care, venituri din alte imobilizări financiare (ct.7615)", "51", 0, 0, "(7615, c)");

                table.Rows.Add("VENITURI FINANCIARE – TOTAL (rd.45+47+49+50)", "52", 0, 0, "r45+r47+r49+r50");

                table.Rows.Add("17. Ajustãri de valoare privind imobilizãrile financiare si investitiile financiare detinute ca active circulante (rd.54-55)", "53", 0, 0, "r54-r55");
                table.Rows.Add("    - Cheltuieli (ct.686)", "54", 0, 0, "(686, d)");
                table.Rows.Add("    - Venituri (ct.786)", "55", 0, 0, "(786, c)");

                table.Rows.Add("18. Cheltuieli privind dobânzile (ct.666)", "56", 0, 0, "(666, d)");
                table.Rows.Add("    - din care, cheltuieli in relatia cu entitatile afiliate", "57", 0, 0, "");

                table.Rows.Add("Alte cheltuieli financiare (ct.663+664+665+667+668)", "58", 0, 0, "(663, d) + (664, d) + (665, d)  + (667, d) + (668, d) ");

                table.Rows.Add("CHELTUIELI FINANCIARE – TOTAL (rd.53+56+58)", "59", 0, 0, "r53+r56+r58");

                table.Rows.Add("PROFITUL SAU PIERDEREA FINANCIAR(A):", "", 0, 0, "");

                table.Rows.Add("   - Profit (rd.52-59)", "60", 0, 0, "max(r52-r59)");
                table.Rows.Add("   - Pierdere (rd.59-52)", "61", 0, 0, "max(r59-r52)");

                table.Rows.Add("VENITURI TOTALE (rd.16+52)", "62", 0, 0, "r16+r52");

                table.Rows.Add("CHELTUIELI TOTALE (rd.42+59)", "63", 0, 0, "r42+r59");

                table.Rows.Add("19. PROFITUL SAU PIERDEREA BRUT(A):", "", 0, 0, "");

                table.Rows.Add("   - Profit (rd.62-63)", "64", 0, 0, "max(r62-r63)");
                table.Rows.Add("   - Pierdere (rd.63-62)", "65", 0, 0, "max(r63-r62)");

                table.Rows.Add("20. Impozitul pe profit (ct.691)", "66", 0, 0, "(691, d)");

                table.Rows.Add("21. Chelt. cu impoz. pe profit rezultat din decontările în cadrul grupului fiscal în domeniul impozitului pe profit(ct.694)", "304", 0, 0, "(694, d)");

                table.Rows.Add("22. Venituri din impoz. pe profit rezult. din decont. în cadrul grupului fiscal în domeniul impozitului pe profit(ct. 794)", "305", 0, 0, "(794, c)");

                table.Rows.Add("23. Cheltuieli cu impozitul pe profit la nivelul impozitului minim pe cifra de afaceri(ct. 697)", "317", 0, 0, "(697, d)");

                table.Rows.Add("23. Alte impozite neprezentate la elementele de mai sus (ct.698)", "68", 0, 0, "(698, d)");

                table.Rows.Add("PROFITUL SAU PIERDEREA NET(A) A PERIOADEI DE RAPORTARE:", "", 0, 0, "");

                // Example with a clamp at zero: rows 64 = 1000, 305 = 50, 66 = 160, 304 = 20 and
                // 68 = 10, with 65 and 317 at 0. Row 69 is 1000 + 50 - 160 - 20 - 10 = 860, and
                // row 70 is the same difference with opposite sign, -860, which becomes 0.
                table.Rows.Add("   - Profit (rd.64+66b)-(65+66+66a+67a+68)", "69", 0, 0, "max(r64+r305-r65-r66-r304-r317-r68)");

                table.Rows.Add("   - Pierdere (rd.65+66+66a+67a+68)-(64+66b)", "70", 0, 0, "max(r65+r66+r304+r317+r68-r64-r305)");

                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Builds a compact income-and-expense layout: nine numbered rows plus "301" to "304". Most
        /// rows sum accounts directly instead of referring to other rows, and only the profit and
        /// loss pair are rN formulas. bt_formula stays DBNull on every row.
        /// </summary>
        public static DataTable F20_micro()
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sold_ini", typeof(int));
                table.Columns.Add("sold_fin", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));
                table.Columns.Add("bt_formula", typeof(string));

                // (709, d) is subtracted from the credit sums. Example: 100000 of 704 credit, 2000
                // of 709 debit and 5000 of 7411 credit give 103000. Row 301 repeats the whole
                // formula, so the two rows are equal.
                table.Rows.Add("1.Cifra de afaceri netã (ct.701+702+703+704+705+706+708+707-709+741)", "1", 0, 0, "(701, c) + (702, c) + (703, c) + (704, c) + (705, c) + (706, c) + (707, c) + (708, c) - (709, d) + (7411, c)");
                table.Rows.Add("   - din care, cifra de afaceri netă corespunzătoare principalei activități desfășurate", "301", 0, 0, "(701, c) + (702, c) + (703, c) + (704, c) + (705, c) + (706, c) + (707, c) + (708, c) - (709, d) + (7411, c)");

                table.Rows.Add("2.Alte venituri (ct.711+712+721+722+725+741+751+755+758+761+762+764+765+766+767+768+7815)", "2", 0, 0, "(721,c)+(722,c)+(7412,c) +(7413,c) +(7414,c)+(7415,c)+(7416, c)+(7417, c)+(7419, c) + (725, c) + (755, c) + (758, c) + (761,c) + (762,c) + (764,c) + (765,c) + (766, c) + (767,c) + (768,c) + (7815,c)");

                table.Rows.Add("3.Costul materiilor prime si al consumabilelor (ct.601+602-609*)", "3", 0, 0, "(601, d) + (602, d)");

                table.Rows.Add("4.Cheltuieli cu personalul (ct.641+642+643+644+645+646)", "4", 0, 0, "(641, d) + (642, d) + (643, d) + (644, d) + (645, d) + (646, d)");

                // (681, d) is a prefix and takes every 681x account in one term. The four 78x
                // credit terms are subtracted, so row 5 is negative when reversals exceed the
                // expense.
                table.Rows.Add("5.Ajustări de valoare (ct.654+681+686-754-7812-7813-7814-786)", "5", 0, 0, "(654, d) + (681, d) + (686, d) - (754, c) - (7812, c) - (7813, c) - (7814, c) - (786, c) ");

                // (658, d) is a prefix that takes every 658x account. (609, c) is subtracted, so
                // discounts received lower this expense row rather than row 3.
                table.Rows.Add("6.Alte cheltuieli (ct.603+604+605+606+607+608-609*+611+612+613+614+615+616+617+618+621+622+623+624+625+626+627+628+635+651+652+655+658+663+664+665+666+667+668)", "6", 0, 0, "(603, d) + (604, d) + (605, d) + (606, d) + (607, d) + (608, d) - (609, c) + (611, d) + (612, d) + (613, d) + (614, d) + (615, d) + (616, d) + (617, d) + (618, d) + (621, d) + (622, d) + (623, d) + (624, d) + (625, d) + (626, d) + (627, d) + (628, d) + (635, d) + (652, d) + (655, d) + (658, d) + (663, d) + (664, d) + (665, d) + (666, d) + (667, d) + (668, d)");

                // Rows 302 and 303 read 4-digit accounts that are also inside the (605, d) prefix
                // of row 6. They are a breakdown and are not added to the profit formula.
                table.Rows.Add("   - din care, cheltuieli privind consumul de energie (ct. 6051)", "302", 0, 0, " (6051, d)");
                table.Rows.Add("   - din care, cheltuieli privind consumul de gaze naturale (ct. 6053)", "303", 0, 0, " (6053, d)");

                table.Rows.Add("7.Impozite (ct.691+698)", "7", 0, 0, "(691, d) + (698, d)");

                table.Rows.Add("8.Venituri... (ct. 794)", "304", 0, 0, " (794, c)");

                table.Rows.Add("PROFITUL SAU PIERDEREA NET(Ă) A EXERCIȚIULUI FINANCIAR:", "", 0, 0, "");

                // Example: rows 1 = 50000, 2 = 2000, 3 = 10000, 4 = 15000, 5 = 3000, 6 = 12000, 7
                // = 500 and 304 = 0 give 50000 + 2000 - 40500 = 11500. Row 9 is the negative of
                // that difference, so with a clamp at zero it gives 0.
                table.Rows.Add("   Profit (rd.01+02–03–04–05–06–07+07a)", "8", 0, 0, "max(r1+r2-r3-r4-r5-r6-r7+r304)");

                table.Rows.Add("   Pierdere (rd.03+04+05+06+07–01–02-07a)", "9", 0, 0, "max(r3+r4+r5+r6+r7-r1-r2-r304)");

                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// The table has only two value columns, nr_unitati and sume, and no formula column. None
        /// of its rows has anything for SumaBilant to evaluate, so all values come from the caller.
        /// </summary>
        public static DataTable F30_1()
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("nr_unitati", typeof(int));
                table.Columns.Add("sume", typeof(int));

                table.Rows.Add("I. Date privind rezultatul înregistrat", "", 0, 0);
                table.Rows.Add("Unitaţi care au inregistrat profit", "1", 0, 0);
                table.Rows.Add("Unitaţi care au inregistrat pierdere", "2", 0, 0);
                table.Rows.Add("Unitaţi care nu au inregistrat nici profit, nici pierdere", "3", 0, 0);

                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// The three value columns are total, act_cur and act_inv. Only rows 4, 5 and 9 have
        /// formulas, and they are all rN sums. Every other numbered row gets its value only from
        /// outside.
        /// </summary>
        public static DataTable F30_2()
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("total", typeof(int));
                table.Columns.Add("act_cur", typeof(int));
                table.Columns.Add("act_inv", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));

                table.Rows.Add("II. Date privind plăţile restante", "", 0, 0, 0, "");
                // Row 4 adds rows 5, 9 and 15 to 18. Row 301 is not named, because it is listed as
                // a part of row 17.
                table.Rows.Add("Plăti restante - total (rd.05+09+15 la 18)", "4", 0, 0, 0, "r5+r9+r15+r16+r17+r18");
                table.Rows.Add("Furnizori restanţi - total (rd. 06 la 08)", "5", 0, 0, 0, "r6+r7+r8");
                table.Rows.Add("- peste 30 de zile", "6", 0, 0, 0, "");
                table.Rows.Add("- peste 90 de zile", "7", 0, 0, 0, "");
                table.Rows.Add("- peste 1 an", "8", 0, 0, 0, "");
                table.Rows.Add("Obligatii restante fata de bugetul asigurarilor sociale - total (rd.10 la 14)", "9", 0, 0, 0, "r10+r11+r12+r13+r14");
                table.Rows.Add("- Contributii pentru asigurari sociale de stat datorate de angajatori, salariati si alte persoane asimilate", "10", 0, 0, 0, "");
                table.Rows.Add("- Contributii pentru fondul asigurarilor sociale de sanatate", "11", 0, 0, 0, "");
                table.Rows.Add("- Contribuţia pentru pensia suplimentara", "12", 0, 0, 0, "");
                table.Rows.Add("- Contributii pentru bugetul asigurarilor pentru somaj", "13", 0, 0, 0, "");
                table.Rows.Add("- Alte datorii sociale", "14", 0, 0, 0, "");
                table.Rows.Add("Obligatii restante fata de bugetele fondurilor speciale si alte fonduri", "15", 0, 0, 0, "");
                table.Rows.Add("Obligatii restante fata de alti creditori", "16", 0, 0, 0, "");
                table.Rows.Add("Impozite si taxe neplatite la termenul stabilit la bugetul de stat, din care:", "17", 0, 0, 0, "");
                // Row 301 sits inside the block of row 17 and is a breakdown of it. Adding it to
                // row 4 as well would count the same amount twice.
                table.Rows.Add("-contributia asiguratorie pentru munca", "301", 0, 0, 0, "");
                table.Rows.Add("Impozite si taxe neplatite la termenul stabilit la bugetele locale", "18", 0, 0, 0, "");

                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Two numbered rows, 19 and 20, under one heading. None of them has a formula column, so
        /// all values are supplied from outside.
        /// </summary>
        public static DataTable F30_3()
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sold_ini", typeof(int));
                table.Columns.Add("sold_fin", typeof(int));

                table.Rows.Add("III. Număr mediu de salariaţi", "", 0, 0);
                table.Rows.Add("Numar mediu de salariati", "19", 0, 0);
                // The label is joined with the value of VPB.An at the moment of the call. Two
                // calls made with different values of VPB.An give different label text, while rand
                // stays "20".
                table.Rows.Add("Numărul efectiv de salariaţi existenţi la sfârşitul exerciţiului financiar, respectiv la data de 31 decembrie " + VPB.An, "20", 0, 0);

                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// All formulas are empty, so SumaBilant returns 0 for every row. Each row has a single
        /// sume column.
        /// </summary>
        public static DataTable F30_4()
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sume", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));

                table.Rows.Add("IV. Redevenţe plătite în cursul perioadei de raportare, subvenţii încasate şi creanţe restante", "", 0, "");
                table.Rows.Add("Redevenţe plătite în cursul perioadei de raportare pentru bunurile din domeniul public, primite în concesiune, din care:", "21", 0, "");
                table.Rows.Add("- redevenţe pentru bunurile din domeniul public plătite la bugetul de stat", "22", 0, "");
                table.Rows.Add("Redevenţă minieră plătită la bugetul de stat", "23", 0, "");
                table.Rows.Add("Redevenţă petrolieră plătită la bugetul de stat", "24", 0, "");
                table.Rows.Add("Chirii plătite în cursul perioadei de raportare pentru terenuri", "25", 0, "");
                table.Rows.Add("Venituri brute din servicii plătite către persoane nerezidente, din care:", "26", 0, "");
                table.Rows.Add("- impozitul datorat la bugetul de stat", "27", 0, "");
                table.Rows.Add("Venituri brute din servicii plătite către persoane nerezidente din statele membre ale Uniunii Europene, din care:", "28", 0, "");
                table.Rows.Add("- impozitul datorat la bugetul de stat", "29", 0, "");
                table.Rows.Add("Subvenţii încasate în cursul perioadei de raportare, din care:", "30", 0, "");
                table.Rows.Add("- subvenţii încasate în cursul perioadei de raportare aferente activelor", "31", 0, "");
                table.Rows.Add("- subvenţii aferente veniturilor, din care:", "32", 0, "");
                table.Rows.Add("- subvenţii pentru stimularea ocupării forţei de muncă", "33", 0, "");
                table.Rows.Add("- subvenţii pentru energie din surse regenerabile", "316", 0, "");
                table.Rows.Add("- subvenţii pentru combustibili fosili", "317", 0, "");
                table.Rows.Add("Creanţe restante, care nu au fost încasate la termenele prevăzute în contractele comerciale şi/sau în actele normative în vigoare, din care:", "34", 0, "");
                table.Rows.Add("- creanţe restante de la entităţi din sectorul majoritar sau integral de stat", "35", 0, "");
                table.Rows.Add("- creanţe restante de la entităţi din sectorul privat", "36", 0, "");

                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// The heading and row 302 are given three values for four columns, so their
        /// expresie_formula stays DBNull rather than "". Only row 37 has a formula.
        /// </summary>
        public static DataTable F30_5()
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sume", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));

                table.Rows.Add("V. Tichete de masă", "", 0);
                // (642, d) is a 3-digit prefix, so every 642x account contributes its debit sum to
                // row 37.
                table.Rows.Add("Contravaloarea tichetelor acordate salariaților", "37", 0, "(642, d)");
                table.Rows.Add("Contravaloarea tichetelor de masă acordate altor categ.", "302", 0);

                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Only rows 39 and 42 have formulas, both rN sums of the rows just below them. The rest,
        /// including 38 and 318, carry empty formulas and are filled from outside.
        /// </summary>
        public static DataTable F30_6()
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sold_ini", typeof(int));
                table.Columns.Add("sold_fin", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));

                table.Rows.Add("VI. Cheltuieli efectuate pentru activitatea de cercetare-dezvoltare **)", "", 0, 0, "");
                table.Rows.Add("Cheltuieli de cercetare - dezvoltare :", "38", 0, 0, "");
                table.Rows.Add("- din care, efectuate în scopul diminuării impactului activității entității asupra mediului sau al dezvoltării unor noi tehnologii sau a unor produse mai sustenabile", "318", 0, 0, "");
                table.Rows.Add("- dupa surse de finantare (rd. 40+41)", "39", 0, 0, "r40+r41");
                table.Rows.Add("- din fonduri publice", "40", 0, 0, "");
                table.Rows.Add("- din fonduri private", "41", 0, 0, "");
                table.Rows.Add("- dupa natura cheltuielilor (rd. 43+44)", "42", 0, 0, "r43+r44");
                table.Rows.Add("- cheltuieli curente", "43", 0, 0, "");
                table.Rows.Add("- cheltuieli de capital", "44", 0, 0, "");

                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Rows 45 and 319 have empty formulas, so SumaBilant returns 0 for both.
        /// </summary>
        public static DataTable F30_7()
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sold_ini", typeof(int));
                table.Columns.Add("sold_fin", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));

                table.Rows.Add("VII. Cheltuieli de inovare ***)", "", 0, 0, "");
                table.Rows.Add("Cheltuieli de inovare", "45", 0, 0, "");
                table.Rows.Add("- din care, efectuate în scopul diminuării impactului activității entității asupra mediului sau al dezvoltării unor noi tehnologii sau a unor produse mai sustenabile", "319", 0, 0, "");

                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }


        /// <summary>
        /// Chooses between two row layouts for the same section. For ceEntitate 1 or 2 the layout
        /// has extra breakdown rows, such as 303 to 306, 308 and 310, so later rand values run
        /// higher than in the else layout: "Alte creanţe" is 71 against 69, and the last row is 135
        /// against 131. rN totals inside each branch refer to that branch's own numbering.
        /// </summary>
        public static DataTable F30_8(int ceEntitate)
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sold_ini", typeof(int));
                table.Columns.Add("sold_fin", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));
                table.Columns.Add("bt_formula", typeof(string));

                if (ceEntitate == 1 || ceEntitate == 2)
                {
                    table.Rows.Add("VIII. Alte informaţii", "", 0, 0, "");
                    // Rows 46 and 303 read the same account term, so with no further input the
                    // breakdown row equals its parent row.
                    table.Rows.Add("Avansuri acordate pentru imobilizări necorporale (ct. 4094), din care:", "46", 0, 0, "(4094, d)", "");
                    table.Rows.Add("-avansuri acordate entităților neafiliate nerezidente pentru imobilizări necorporale(din ct. 4094", "303", 0, 0, "(4094, d)", "");
                    table.Rows.Add("-avansuri acordate entităților afiliate nerezidente pentru imobilizări necorporale(din ct. 4094)", "304", 0, 0, "", "");
                    table.Rows.Add("Avansuri acordate pentru imobilizări corporale (ct. 4093), din care: ", "47", 0, 0, "(4093, d)", "");
                    table.Rows.Add("-avansuri acordate entităților neafiliate nerezidente pentru imobilizări corporale(din ct. 4093)", "305", 0, 0, "(4093, d)", "");
                    table.Rows.Add("-avansuri acordate entităților afiliate nerezidente pentru imobilizări corporale(din ct. 4093)", "306", 0, 0, "", "");
                    // Row 48 adds rows 49 and 54, which are themselves sums of rows below them.
                    // Rows 50 to 53 and 56 have empty formulas, so row 48 reduces to the 267 debit
                    // read by row 55 unless those rows are filled.
                    table.Rows.Add("Imobilizări financiare, în sume brute (rd.49+54)", "48", 0, 0, "r49+r54", "");
                    table.Rows.Add("Acţiuni deţinute la entităţile afiliate, interese de participare, alte titluri imobilizate şi obligaţiuni, în sume brute (rd.50+51+52+53)", "49", 0, 0, "r50+r51+r52+r53", "");
                    table.Rows.Add("- acţiuni necotate emise de rezidenti", "50", 0, 0, "", "");
                    table.Rows.Add("- părţi sociale emise de rezidenti", "51", 0, 0, "", "");
                    table.Rows.Add("- actiuni si parti sociale emise de nerezidenti,din care:", "52", 0, 0, "", "");
                    table.Rows.Add("- detineri de cel putin 10%", "303", 0, 0, "", "");
                    table.Rows.Add("- obligatiuni emise de nerezidenti", "53", 0, 0, "", "");
                    table.Rows.Add("Creanţe imobilizate, în sume brute (rd.55+56)", "54", 0, 0, "r55+r56", "");
                    table.Rows.Add("- creanţe imobilizate în lei si exprimate in lei, a caror decontare se face in functie de cursul unei valute (din ct.267)", "55", 0, 0, "(267, d)", "");
                    table.Rows.Add("- creanţe imobilizate în valută (din ct. 267)", "56", 0, 0, "", "");
                    table.Rows.Add("Creanţe comerciale, avansuri pentru cumpărări de bunuri de natura stocurilor și pentru prestări de servicii acordate furnizorilor şi alte conturi asimilate, în sume brute (ct. 4091 + 4092 + 411 + 413 + 418), din care: ", "57", 0, 0, "(4091, d) + (4092, d) + (411, d) + (413, d) + (418, d)", "");
                    table.Rows.Add("- creante comerciale în legătură cu nerezidentii, avansuri pentru cumpărări de bunuri de natura stocurilor si pentru prestări de servicii acordate furnizorilor nerezidenti si alte conturi asimilate, în sume brute (din ct. 4091 + din ct. 4092 + din ct. 411 + din ct. 413 + din ct. 418)", "58", 0, 0, "", "");
                    table.Rows.Add("creanțe comerciale în relația cu entitățile afiliate nerezidente, avansuri pentru cumpărări de bunuri de natura stocurilor și pentru prestări de servicii acordate furnizorilor afiliați nerezidenți și alte conturi asimilate, în sume brute în relație cu afiliații nerezidenți(din ct. 4091 + din ct. 4092 + din ct. 411 + din ct. 413 + din ct. 418)", "308", 0, 0, "", "");
                    table.Rows.Add("Creanţe neîncasate la termenul stabilit (din ct. 4091 + din ct. 4092 + din ct. 411 + din ct. 413)", "59", 0, 0, "", "");
                    table.Rows.Add("Creanţe în legătură cu personalul şi conturi asimilate (ct.425 + 4282)", "60", 0, 0, "(425, d) +(4282, d)", "");
                    // Row 61 is the sum of rows 62 to 66. Each of those rows is an account
                    // formula, so row 61 needs no direct account term.
                    table.Rows.Add("Creanţe în legătură cu bugetul asigurărilor sociale şi bugetul de stat (din ct. 431+436+437+4382+441+4424+4428+444+445+446+447+4482), (rd.62 la 66)", "61", 0, 0, "r62 +r63 +r64 +r65 +r66", "");
                    table.Rows.Add("- creante in legatura cu bugetul asigurarilor sociale (ct.431+436+437+4382)", "62", 0, 0, "(431,d) + (436, d) + (437,d) + (4382,d)", "");
                    table.Rows.Add("- creante fiscale in legatura cu bugetul de stat (ct.436+441+4424+4428+444+446)", "63", 0, 0, "(436,d) + (441,d) + (4424,d) +(442800001,d) + (444,d)  + (446,d)", "");
                    table.Rows.Add("- subventii de incasat(ct.445)", "64", 0, 0, " (445,d)", "");
                    table.Rows.Add("- fonduri speciale - taxe si varsaminte asimilate (ct.447)", "65", 0, 0, "(447, d)", "");
                    table.Rows.Add("- alte creante in legatura cu bugetul de stat(ct.4482)", "66", 0, 0, "(4482, d)", "");
                    // Rows 67, 68 and 69 all read (451, d), so they evaluate to the same amount
                    // until some of them are changed from outside.
                    table.Rows.Add("Creanțele entității în relațiile cu entitățile afiliate (ct.451), din care:", "67", 0, 0, "(451, d)", "");
                    table.Rows.Add("creanţe cu entităţi afiliate nerezidente (din ct. 451), din care:", "68", 0, 0, "(451, d)", "");
                    table.Rows.Add("creanţe comerciale cu entităţi afiliate nerezidente (din ct. 451)", "69", 0, 0, "(451, d)", "");
                    table.Rows.Add("Creanţe în legătură cu bugetul asigurărilor sociale şi bugetul statului neîncasate la termenul stabilit (din ct.431+din ct.436+din ct.437+din ct.4382+din ct.441+din ct.4424+din ct.4428+din ct.444+din ct.445+din ct.446+din ct.447+din ct.4482)", "70", 0, 0, "", "");
                    // Row 71 adds rows 72, 73 and 74. Row 74 is empty, so with no input row 71 is
                    // the sum of rows 72 and 73.
                    table.Rows.Add("Alte creanţe (ct. 453+456+4582+461+4662+471+473), din care:", "71", 0, 0, "r72+r73+r74", "");
                    table.Rows.Add("- decontari privind interesele de participare, decontari cu actionarii/asociatii privind capitalul, decontari din operatiuni in participatie (ct.453+456+4582)", "72", 0, 0, "(453,d) + (456,d) + (4582,d)", "");
                    table.Rows.Add("- alte creante in legatura cu persoanele fizice si persoanele juridice, altele decat creantele in legatura cu institutiile publice (institutiile statului) (din ct.461+din ct.471+din ct.473 + 4662)", "73", 0, 0, "(461,d) + (471,d) + (473,d)", "");
                    table.Rows.Add("- sumele preluate din contul 542 'Avansuri de trezorerie' reprezentând avansurile de trezorerie, acordate potrivit legii şi nedecontate până la data de raportare (din ct. 461)", "74", 0, 0, "", "");
                    table.Rows.Add("Dobânzi de încasat (ct. 5187) , din care:", "75", 0, 0, "(5187,d)", "");
                    table.Rows.Add("- de la nerezidenti", "76", 0, 0, "", "");
                    table.Rows.Add("Dobânzi de încasat de la nerezidenți (din ct.4518+din ct.4538)", "305", 0, 0, "", "");
                    table.Rows.Add("Valoarea împrumuturilor acordate operatorilor economici", "77", 0, 0, "", "");
                    table.Rows.Add("Investiţii pe termen scurt, în sume brute (ct. 501+505+506+507+din ct.508), din care:", "78", 0, 0, "(501,d) + (505,d) + (506,d) + (508,d)", "");
                    table.Rows.Add("- acţiuni necotate emise de rezidenti", "79", 0, 0, "", "");
                    table.Rows.Add("- părţi sociale emise de rezidenti", "80", 0, 0, "", "");
                    table.Rows.Add("- actiuni emise de nerezidenti", "81", 0, 0, "", "");
                    table.Rows.Add("- obligatiuni emise de nerezidenti", "82", 0, 0, "", "");
                    table.Rows.Add("- dețineri de obligațiuni verzi", "320", 0, 0, "", "");
                    table.Rows.Add("Alte valori de încasat (ct. 5113+5114)", "83", 0, 0, "(5113, d) + (5114, d)", "");
                    table.Rows.Add("Casa în lei şi în valută (rd.85+86)", "84", 0, 0, "r85+r86", "");
                    table.Rows.Add("- în lei (ct. 5311)", "85", 0, 0, "(5311, d)", "");
                    table.Rows.Add("- în valută (ct. 5314)", "86", 0, 0, "(5314, d)", "");
                    table.Rows.Add("Conturi curente la bănci în lei şi în valută (rd.88+90)", "87", 0, 0, "r88+r90", "");
                    table.Rows.Add("- în lei (ct. 5121), din care:", "88", 0, 0, "(5121, d)", "");
                    table.Rows.Add("- conturi curente în lei deschise la bănci nerezidente", "89", 0, 0, "", "");
                    table.Rows.Add("- în valută (ct. 5124), din care:", "90", 0, 0, "(5124, d)", "");
                    table.Rows.Add("- conturi curente în valută deschise la bănci nerezidente", "91", 0, 0, "", "");
                    table.Rows.Add("Alte conturi curente la bănci şi acreditive (rd.93+94)", "92", 0, 0, "r93+r94", "");
                    table.Rows.Add("- sume în curs de decontare, acreditive şi alte valori de încasat, în lei (ct. 5112  +din ct.5125 + 5411)", "93", 0, 0, "(5112, d) + (5125, d) + (5411, d)", "");
                    table.Rows.Add("- sume în curs de decontare şi acreditive în valută (din ct.5125 + 5414)", "94", 0, 0, "(5125, d) + (5414, d)", "");
                    // Row 95 adds the totals of the debt blocks of this branch, 96 to 128. Each of
                    // those is either an account formula or a sum of rows further down, such as 96
                    // = r97+r98.
                    table.Rows.Add("Datorii rd. 96+99+102+103+106+108+110+111+116+119+122+128)", "95", 0, 0, "r96+r99+r102+r103+r106+r108+r110+r111+r116+r119+r122+r128", "");
                    table.Rows.Add("Credite bancare externe pe termen scurt (credite primite de la instituții financiare nerezidente pentru care durata contractului de credit este mai mica de 1 an) (din ct. 519),(rd .97+98)", "96", 0, 0, "r97+r98", "");
                    table.Rows.Add("- in lei", "97", 0, 0, "(5193,c) + (5194,c) + (5195,c)", "");
                    table.Rows.Add("- in valuta", "98", 0, 0, "", "");
                    table.Rows.Add("Credite bancare externe pe termen lung (credite primite de la instituții financiare nerezidente pentru care durata contractului de credit este mai mare sau egală cu 1 an) (din ct. 162), (rd.98 + 99)", "99", 0, 0, "r100+r101", "");
                    table.Rows.Add("- in lei", "100", 0, 0, "(1623, c) + (1624, c) + (1625, c)", "");
                    table.Rows.Add("- in valuta", "101", 0, 0, "", "");
                    table.Rows.Add("Credite de la trezoreria statului si dobanzile aferente (ct.1626 + din ct.1682)", "102", 0, 0, "(1626, c)", "");
                    table.Rows.Add("Alte împrumuturi şi dobânzile aferente (ct.166+1685+1686+1687) (rd.104+105)", "103", 0, 0, "r104+r105", "");
                    table.Rows.Add("- în lei si exprimate in lei, a caror decontare se face in functie de cursul unei valute", "104", 0, 0, "(166,c) + (1685,c) + (1686,c) + (1687,c)", "");
                    table.Rows.Add("- in valuta", "105", 0, 0, "", "");
                    table.Rows.Add("Alte împrumuturi şi datorii asimilate (ct.167), din care:", "106", 0, 0, "(167, c)", "");
                    table.Rows.Add("- valoarea concesiunilor primite (din ct.167)", "107", 0, 0, "", "");
                    table.Rows.Add("- valoarea obligațiunilor verzi emise de entitate", "321", 0, 0, "", "");
                    table.Rows.Add("Datorii comerciale, avansuri primite de la clienţi şi alte conturi asimilate, în sume brute (ct.401+403+404+405+408+419), din care:", "108", 0, 0, "(401, c) + (403, c) + (404, c) + (405, c) + (408, c) + (419, c)", "");
                    table.Rows.Add("- datorii comerciale externe, avansuri primite de la clienți externi și alte conturi asimilate în sume brute(din ct. 401 + din ct. 403 + din ct. 404 + din ct. 405 + din ct. 408 + din ct. 419)", "109", 0, 0, "", "");
                    table.Rows.Add("Datorii în legătură cu personalul şi conturi asimilate (ct. 421 + 423 + 424 + 426 + 427 + 4281)", "110", 0, 0, "(421, c) + (423, c) + (424, c) + (426, c) + (427, c) + (4281, c)", "");
                    table.Rows.Add("Datorii în legătură cu bugetul asigurărilor sociale şi bugetul statului (ct.431+436+437+4381+441+4423+4428+444+446+447+4481) (rd.110 la 113)", "111", 0, 0, "r112+r113+r114+r115", "");
                    table.Rows.Add("- datorii in legatura cu bugetul asigurarilor sociale (ct.431+437+4381)", "112", 0, 0, "(431,c) + (437,c) + (4381,c)", "");
                    table.Rows.Add("- datorii fiscale in legatura cu bugetul statului (ct.441+4423+4428+444+446)", "113", 0, 0, "(436,c) + (441,c) + (4423,c) + (442800002,c) + (444,c) + (446,c)", "");
                    table.Rows.Add("- fonduri speciale - taxe si varsaminte asimilate (ct.447)", "114", 0, 0, "(447, c)", "");
                    table.Rows.Add("- alte datorii in legatura cu bugetul statului (ct.4481)", "115", 0, 0, "(4481, c)", "");
                    table.Rows.Add("Datoriile entității în relațiile cu entitățile afiliate (ct.451), din care:", "116", 0, 0, "(451,c)", "");
                    table.Rows.Add("- datorii cu entităţi afiliate nerezidente 2)(din ct. 451), din care:", "117", 0, 0, "", "");
                    // Rows 118 and 310 read (451,c) like row 116, while row 117 has no formula.
                    // The detail rows therefore equal the parent until they are changed from
                    // outside.
                    table.Rows.Add("- cu scadența inițială mai mare de un an", "118", 0, 0, "(451,c)", "");
                    table.Rows.Add("- datorii comerciale cu entităţile afiliate nerezidente indiferent de scadență (din ct. 451)", "310", 0, 0, "(451,c)", "");
                    table.Rows.Add("Sume datorate actionarilor/asociatilor (ct.455), din care:", "119", 0, 0, "(455,c)", "");
                    table.Rows.Add("- Sume datorate actionarilor/asociatilor PF", "120", 0, 0, "(455, c)", "");
                    table.Rows.Add("- Sume datorate actionarilor/asociatilor PJ", "121", 0, 0, "", "");
                    table.Rows.Add("Alte datorii (ct.269+453+456+457+4581+462++4661+467+472+473+478+509), din care:", "122", 0, 0, "r123 + r124 +r125 +r126 +r127", "");
                    table.Rows.Add("- decontari privind interesele de participare, decontari cu actionarii/asociatii privind capitalul, decontari din operatii in participatie (ct.453+456+457+458+467)", "123", 0, 0, "(453,c) + (456,c) + (457,c) + (4581,c) + (467,c)", "");
                    table.Rows.Add("- alte datorii in legatura cu persoanele fizice si persoanele juridice, altele decat datoriile in legatura cu institutiile publice (institutiile statului ) (Din ct.462 + din ct.472 + din ct.473)", "124", 0, 0, "(462,c) + (472,c) + (473,c)", "");
                    table.Rows.Add("- subventii nereluate la venituri (din ct.472)", "125", 0, 0, "", "");
                    table.Rows.Add("- varsaminte de efectuat pentru imobilizari financiare si investitii pe termen scurt (ct.269+509)", "126", 0, 0, "(269,c) + (509,c)", "");
                    table.Rows.Add("- venituri în avans aferente activelor primite prin transfer de la clienţi (ct.478)", "127", 0, 0, "", "");
                    table.Rows.Add("Dobânzi de plătit (ct.5186), din care:", "128", 0, 0, "(5186, c)", "");
                    table.Rows.Add("- catre nerezidenţi ", "311", 0, 0, "", "");
                    table.Rows.Add("- Dobânzi de plătit catre nerezidenţi (din ct.4518+4538)", "314", 0, 0, "", "");
                    table.Rows.Add("Valoarea împrumuturilor primite de la operatorii economici", "129", 0, 0, "", "");
                    // Rows 130 and 134 read the same (1012, c) term, so the row for capital paid
                    // by non-residents starts equal to the whole paid-up capital.
                    table.Rows.Add("Capital subscris vărsat (ct.1012), din care:", "130", 0, 0, "(1012, c)", "");
                    table.Rows.Add("- acţiuni cotate 2)", "131", 0, 0, "", "");
                    table.Rows.Add("- acţiuni necotate 3)", "132", 0, 0, "", "");
                    table.Rows.Add("- părţi sociale", "133", 0, 0, "", "");
                    table.Rows.Add("- capital subscris varsat de nerezidenti (din ct.1012)", "134", 0, 0, "(1012, c)", "");
                    table.Rows.Add("Brevete si licente (din ct.205)", "135", 0, 0, "(205, d)", "");
                }
                else
                {
                    // Else layout for any ceEntitate other than 1 or 2. It lacks the extra
                    // breakdown rows, so its numbers from the affiliated-receivables rows onward
                    // are lower, by 2 and then by 4, than in the branch above.
                    table.Rows.Add("VIII. Alte informaţii", "", 0, 0, "");
                    table.Rows.Add("Avansuri acordate pentru imobilizări necorporale (ct. 234), din care:", "46", 0, 0, "(234, d)", "");
                    table.Rows.Add("Avansuri acordate pentru imobilizări corporale (ct. 232)", "47", 0, 0, "(4093, d)", "");
                    table.Rows.Add("Imobilizări financiare, în sume brute (rd.49+54)", "48", 0, 0, "r49+r54", "");
                    table.Rows.Add("Acţiuni deţinute la entităţile afiliate, interese de participare, alte titluri imobilizate şi obligaţiuni, în sume brute (rd.50+51+52+53)", "49", 0, 0, "r50+r51+r52+r53", "");
                    table.Rows.Add("- acţiuni necotate emise de rezidenti", "50", 0, 0, "", "");
                    table.Rows.Add("- părţi sociale emise de rezidenti", "51", 0, 0, "", "");
                    table.Rows.Add("- actiuni si parti sociale emise de nerezidenti,din care:", "52", 0, 0, "", "");
                    table.Rows.Add("- detineri de cel putin 10%", "303", 0, 0, "", "");
                    table.Rows.Add("- obligatiuni emise de nerezidenti", "53", 0, 0, "", "");
                    table.Rows.Add("Creanţe imobilizate, în sume brute (rd.55+56)", "54", 0, 0, "r55+r56", "");
                    table.Rows.Add("- creanţe imobilizate în lei si exprimate in lei, a caror decontare se face in functie de cursul unei valute (din ct.267)", "55", 0, 0, "(267, d)", "");
                    table.Rows.Add("- creanţe imobilizate în valută (din ct. 267)", "56", 0, 0, "", "");
                    table.Rows.Add("Creanţe comerciale, avansuri acordate furnizorilor şi alte conturi asimilate, în sume brute(ct. 4091 + ct. 4092 + 411 + 413 + 418), din care:, din care:", "57", 0, 0, "(4091, d) + (4092, d) + (411, d) + (413, d) + (418, d)", "");
                    table.Rows.Add("- creante comerciale în legătură cu nerezidentii, avansuri pentru cumpărări de bunuri de natura stocurilor si pentru prestări de servicii acordate furnizorilor nerezidenti si alte conturi asimilate, în sume brute (din ct. 4091 + din ct. 4092 + din ct. 411 + din ct. 413 + din ct. 418)", "58", 0, 0, "", "");
                    table.Rows.Add("Creanţe neîncasate la termenul stabilit (din ct. 4091 + din ct. 4092 + din ct. 411 + din ct. 413)", "59", 0, 0, "", "");
                    table.Rows.Add("Creanţe în legătură cu personalul şi conturi asimilate (ct.425+4282)", "60", 0, 0, "(425, d) +(4282, d)", "");
                    table.Rows.Add("Creanţe în legătură cu bugetul asigurărilor sociale şi bugetul statului (din ct. 431+436+437+4382+441+4424+4428+444+445+446+447+4482), (rd.62 la 66)", "61", 0, 0, "r62 +r63 +r64 +r65 +r66", "");
                    table.Rows.Add("- creante in legatura cu bugetul asigurarilor sociale (ct.431+437+4382)", "62", 0, 0, "(431,d) + (436, d) + (437,d) + (4382,d)", "");
                    table.Rows.Add("- creante fiscale in legatura cu bugetul statului (ct.436+441+4424+4428+444+446)", "63", 0, 0, "(436,d) + (441,d) + (4424,d) +(442800001,d) + (444,d)  + (446,d)", "");
                    table.Rows.Add("- subventii de incasat(ct.445)", "64", 0, 0, " (445,d)", "");
                    table.Rows.Add("- fonduri speciale - taxe si varsaminte asimilate (ct.447)", "65", 0, 0, "(447, d)", "");
                    table.Rows.Add("- alte creante in legatura cu bugetul statului(ct.4482)", "66", 0, 0, "(4482, d)", "");
                    table.Rows.Add("Creanțele entității în relațiile cu entitățile afiliate (ct.451), din care:", "67", 0, 0, "(451, d)", "");
                    table.Rows.Add("Creanţe în legătură cu bugetul asigurărilor sociale şi bugetul statului neîncasate la termenul stabilit (din ct.431+din ct.436+din ct.437+din ct.4382+din ct.441+din ct.4424+din ct.4428+din ct.444+din ct.445+din ct.446+din ct.447+din ct.4482)", "68", 0, 0, "", "");
                    // Unlike branch row 71, which adds rows, row 69 here sums accounts directly.
                    // 453 is a 3-digit prefix, while 4531 and 4538 are matched exactly as separate
                    // terms.
                    table.Rows.Add("Alte creanţe (ct. 453+456+4582+461+4662+471+473), din care:", "69", 0, 0, "(453, d) + (4531, d) + (4538, d) + (456, d) + (4582, d) + (461, d) + (471, d) + (473, d)", "");
                    table.Rows.Add("- decontari privind interesele de participare, decontari cu actionarii/asociatii privind capitalul, decontari din operatiuni in participatie (ct.453+456+4582)", "70", 0, 0, "(453,d) + (456,d) + (4582,d)", "");
                    table.Rows.Add("- alte creante in legatura cu persoanele fizice si persoanele juridice, altele decat creantele in legatura cu institutiile publice (institutiile statului) (din ct.461+din ct.471+din ct.473)", "71", 0, 0, "(461, d) + (471, d) + (473, d)", "");
                    table.Rows.Add("- sumele preluate din contul 542 'Avansuri de trezorerie' reprezentând avansurile de trezorerie, acordate potrivit legii şi nedecontate până la data de raportare (din ct. 461)", "72", 0, 0, "", "");
                    table.Rows.Add("Dobânzi de încasat (ct. 5187) , din care:", "73", 0, 0, "(5187, d)", "");
                    table.Rows.Add("- de la nerezidenti", "74", 0, 0, "", "");
                    table.Rows.Add("Dobânzi de încasat de la nerezidenți (din ct.4518+din ct.4538)", "305", 0, 0, "", "");
                    table.Rows.Add("Valoarea împrumuturilor acordate operatorilor economici", "75", 0, 0, "", "");
                    table.Rows.Add("Investiţii pe termen scurt, în sume brute (ct. 501+505+506+din ct.508), din care:", "76", 0, 0, "(501,d) + (505,d) + (506,d) + (508,d)", "");
                    table.Rows.Add("- acţiuni necotate emise de rezidenti", "77", 0, 0, "", "");
                    table.Rows.Add("- părţi sociale emise de rezidenti", "78", 0, 0, "", "");
                    table.Rows.Add("- actiuni emise de nerezidenti", "79", 0, 0, "", "");
                    table.Rows.Add("- obligatiuni emise de nerezidenti", "80", 0, 0, "", "");
                    table.Rows.Add("- dețineri de obligațiuni verzi", "320", 0, 0, "", "");
                    table.Rows.Add("Alte valori de încasat (ct. 5113+5114)", "81", 0, 0, "(5113, d) + (5114, d)", "");
                    table.Rows.Add("Casa în lei şi în valută (rd.83+84)", "82", 0, 0, "r83+r84", "");
                    table.Rows.Add("- în lei (ct. 5311)", "83", 0, 0, "(5311, d)", "");
                    table.Rows.Add("- în valută (ct. 5314)", "84", 0, 0, "(5314, d)", "");
                    table.Rows.Add("Conturi curente la bănci în lei şi în valută (rd.86+88)", "85", 0, 0, "r86+r88", "");
                    table.Rows.Add("- în lei (ct. 5121), din care:", "86", 0, 0, "(5121, d)", "");
                    table.Rows.Add("- conturi curente în lei deschise la bănci nerezidente", "87", 0, 0, "", "");
                    table.Rows.Add("- în valută (ct. 5124), din care:", "88", 0, 0, "(5124, d)", "");
                    table.Rows.Add("- conturi curente în valută deschise la bănci nerezidente", "89", 0, 0, "", "");
                    table.Rows.Add("Alte conturi curente la bănci şi acreditive (rd.91+92)", "90", 0, 0, "r91+r92", "");
                    table.Rows.Add("- sume în curs de decontare, acreditive şi alte valori de încasat, în lei (ct. 5112+din ct.5125+5411)", "91", 0, 0, "(5112, d) + (5125, d) + (5411, d)", "");
                    table.Rows.Add("- sume în curs de decontare şi acreditive în valută (din ct.5125+5412)", "92", 0, 0, "(5125, d) + (5412, d)", "");
                    // Row 93 adds the debt totals of this layout, 94 to 124. It has the same
                    // structure as row 95 of the other branch, under the lower numbering.
                    table.Rows.Add("Datorii (rd. 94+97+100+101+104+106+108+109+114+115+118+124)", "93", 0, 0, "r94+r97+r100+r101+r104+r106+r108+r109+r114+r115+r118+r124", "");
                    table.Rows.Add("Credite bancare externe pe termen scurt (ct.5193+5194+5195), (rd .95+96)", "94", 0, 0, "r95+r96", "");
                    table.Rows.Add("- in lei", "95", 0, 0, "(5193, c) + (5194, c) + (5195, c)", "");
                    table.Rows.Add("- in valuta", "96", 0, 0, "", "");
                    table.Rows.Add("Credite bancare externe pe termen lung (din ct.1623+1624+1625), (rd.98+99)", "97", 0, 0, "r98+r99", "");
                    table.Rows.Add("- in lei", "98", 0, 0, "(1623, c) + (1624, c) + (1625, c)", "");
                    table.Rows.Add("- in valuta", "99", 0, 0, "", "");
                    table.Rows.Add("Credite de la trezoreria statului si dobanzile aferente (ct.1626 + din ct.1682)", "100", 0, 0, "(1626, c) + (1682, c)", "");
                    table.Rows.Add("Alte împrumuturi şi dobânzile aferente (ct.166+1685+1686+1687) (rd.102+103)", "101", 0, 0, "r102+r103", "");
                    table.Rows.Add("- în lei si exprimate in lei, a caror decontare se face in functie de cursul unei valute", "102", 0, 0, "(166,c) + (1685,c) + (1686,c) + (1687,c)", "");
                    table.Rows.Add("- in valuta", "103", 0, 0, "", "");
                    table.Rows.Add("Alte împrumuturi şi datorii asimilate (ct.167), din care:", "104", 0, 0, "(167, c)", "");
                    table.Rows.Add("- valoarea concesiunilor primite (din ct.167)", "105", 0, 0, "", "");
                    table.Rows.Add("- valoarea obligațiunilor verzi emise de entitate", "321", 0, 0, "", "");
                    table.Rows.Add("Datorii comerciale, avansuri primite de la clienţi şi alte conturi asimilate, în sume brute (ct.401+403+404+405+408+419), din care:", "106", 0, 0, "(401, c) + (403, c) + (404, c) + (405, c) + (408, c) + (419, c)", "");
                    table.Rows.Add("- datorii comerciale în relatia cu nerezidenții, avansuri primite de la clienți nerezidenți și alte conturi asimilate, în sume brute (din ct.401+din ct.403+din ct.404+din ct.405+din ct.408+din ct.419)", "107", 0, 0, "", "");
                    table.Rows.Add("Datorii în legătură cu personalul şi conturi asimilate (ct.421+423+424+426+427+4281)", "108", 0, 0, "(421, c) + (423, c) + (424, c) + (426, c) + (427, c) + (4281, c)", "");
                    table.Rows.Add("Datorii în legătură cu bugetul asigurărilor sociale şi bugetul statului (ct.431+437+4381+441+4423+4428+444+446+447+4481) (rd.110 la 113)", "109", 0, 0, "r110+r111+r112+r113", "");
                    table.Rows.Add("- datorii in legatura cu bugetul asigurarilor sociale (ct.431+437+4381)", "110", 0, 0, "(431,c) + (437,c) + (4381,c)", "");
                    table.Rows.Add("- datorii fiscale in legatura cu bugetul statului (ct.441+4423+4428+444+446)", "111", 0, 0, "(436,c) + (441,c) + (4423,c) + (442800002,c) + (444,c) + (446,c)", "");
                    table.Rows.Add("- fonduri speciale - taxe si varsaminte asimilate (ct.447)", "112", 0, 0, "(447, c)", "");
                    table.Rows.Add("- alte datorii in legatura cu bugetul statului (ct.4481)", "113", 0, 0, "(4481, c)", "");
                    table.Rows.Add("Datoriile entității în relațiile cu entitățile afiliate (ct.451), din care:", "114", 0, 0, "(451,c)", "");
                    table.Rows.Add("Sume datorate actionarilor/asociatilor (ct.455), din care:", "115", 0, 0, "(455, c)", "");
                    table.Rows.Add("- sume datorate actionarilor/asociatilor pers.fizice", "116", 0, 0, "(455, c)", "");
                    table.Rows.Add("- sume datorate actionarilor/asociatilor pers.juridice", "117", 0, 0, "", "");
                    table.Rows.Add("Alte datorii (ct.269+453+456+457+4581+462+472+473+478+509), din care:", "118", 0, 0, "r119 + r120 +r121 +r122 +r123", "");
                    table.Rows.Add("- decontari privind interesele de participare, decontari cu actionarii/asociatii privind capitalul, decontari din operatii in participatie (ct.453+456+457+4581)", "119", 0, 0, "(453,c) + (456,c) + (457,c) + (4581,c) + (467,c)", "");
                    table.Rows.Add("- alte datorii in legatura cu persoanele fizice si persoanele juridice, altele decat datoriile in legatura cu institutiile publice (institutiile statului ) (din ct.462+din ct.472+din ct.473+4661)", "120", 0, 0, "(462,c) + (472,c) + (473,c)", "");
                    table.Rows.Add("- subventii nereluate la venituri (din ct.472)", "121", 0, 0, "", "");
                    table.Rows.Add("- varsaminte de efectuat pentru imobilizari financiare si investitii pe termen scurt (ct.269+509)", "122", 0, 0, "(269,c) + (509,c)", "");
                    table.Rows.Add("- venituri în avans aferente activelor primite prin transfer de la clienţi (ct.478)", "123", 0, 0, "(478, c)", "");
                    table.Rows.Add("Dobânzi de plătit (ct.5186), din care:", "124", 0, 0, "(5186, c)", "");
                    table.Rows.Add("- Dobânzi de încasat de la nerezidenţi (4518, 4538)", "306", 0, 0, "", "");
                    table.Rows.Add("Valoarea împrumuturilor primite de la operatorii economici", "125", 0, 0, "", "");
                    table.Rows.Add("Capital subscris vărsat (ct.1012), din care:", "126", 0, 0, "(1012, c)", "");
                    table.Rows.Add("- acţiuni cotate", "127", 0, 0, "", "");
                    table.Rows.Add("- acţiuni necotate", "128", 0, 0, "", "");
                    table.Rows.Add("- părţi sociale", "129", 0, 0, "(1012, c)", "");
                    table.Rows.Add("- capital subscris varsat de nerezidenti (din ct.1012)", "130", 0, 0, "", "");
                    table.Rows.Add("Brevete si licente (din ct.205)", "131", 0, 0, "(205, d)", "");
                }

                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds a heading and one row reading the 621 debit. Only the rand differs between
        /// layouts: "136" for ceEntitate 1 or 2, and "132" otherwise.
        /// </summary>
        public static DataTable F30_9(int ceEntitate)
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sold_ini", typeof(int));
                table.Columns.Add("sold_fin", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));
                table.Columns.Add("bt_formula", typeof(string));

                if (ceEntitate == 1 || ceEntitate == 2)
                {
                    table.Rows.Add("IX. Informaţii privind cheltuielile cu colaboratorii", "", 0, 0, "", "");
                    table.Rows.Add("Cheltuieli cu colaboratorii (ct.621)", "136", 0, 0, "(621, d)", "");
                }
                else
                {
                    table.Rows.Add("IX. Informaţii privind cheltuielile cu colaboratorii", "", 0, 0, "", "");
                    table.Rows.Add("Cheltuieli cu colaboratorii (ct.621)", "132", 0, 0, "(621, d)", "");
                }

                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Three value rows with empty formulas. The ceEntitate test only chooses rand 137 to 139
        /// or 133 to 135.
        /// </summary>
        public static DataTable F30_10(int ceEntitate)
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sold_ini", typeof(int));
                table.Columns.Add("sold_fin", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));

                if (ceEntitate == 1 || ceEntitate == 2)
                {
                    table.Rows.Add("X. Informaţii privind bunurile din domeniul public al statului", "", 0, 0, "");
                    table.Rows.Add("Valoarea bunurilor din domeniul public al statului aflate în administrare", "137", 0, 0, "");
                    table.Rows.Add("Valoarea bunurilor din domeniul public al statului aflate în concesiune", "138", 0, 0, "");
                    table.Rows.Add("Valoarea bunurilor din domeniul public al statului închiriate", "139", 0, 0, "");
                }
                else
                {
                    table.Rows.Add("X. Informaţii privind bunurile din domeniul public al statului", "", 0, 0, "");
                    table.Rows.Add("Valoarea bunurilor din domeniul public al statului aflate în administrare", "133", 0, 0, "");
                    table.Rows.Add("Valoarea bunurilor din domeniul public al statului aflate în concesiune", "134", 0, 0, "");
                    table.Rows.Add("Valoarea bunurilor din domeniul public al statului închiriate", "135", 0, 0, "");
                }
                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// One heading and one row with an empty formula. The rand is "140" for ceEntitate 1 or 2,
        /// and "136" otherwise.
        /// </summary>
        public static DataTable F30_11(int ceEntitate)
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sold_ini", typeof(int));
                table.Columns.Add("sold_fin", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));

                if (ceEntitate == 1 || ceEntitate == 2)
                {
                    table.Rows.Add("XI. Inform.privind bunurile din propriet. privată a statului supuse inventarierii în conf. cu preved.art.356 din OUG nr.57/2019, coroborate cu preved. HG nr. 1176/2024", "", 0, 0, "");

                    table.Rows.Add("Valoarea contabilă netă a bunurilor", "140", 0, 0, "");
                }
                else
                {
                    table.Rows.Add("XI. Inform.privind bunurile din propriet. privată a statului supuse inventarierii în conf. cu preved.art.356 din OUG nr.57/2019, coroborate cu preved. HG nr. 1176/2024", "", 0, 0, "");

                    table.Rows.Add("Valoarea contabilă netă a bunurilor", "136", 0, 0, "");
                }
                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Only the row for natural persons reads an account, (1012, c). Through it the whole 1012
        /// credit reaches the top row. Example: 50000 of 1012 credit gives row 151 = 50000 and row
        /// 141 = 0 + 0 + 0 + 0 + 50000 + 0 = 50000 in the first layout, and likewise rows 147 and
        /// 137 in the second.
        /// </summary>
        public static DataTable F30_12(int ceEntitate)
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sold_ini", typeof(int));
                table.Columns.Add("sold_fin", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));

                if (ceEntitate == 1 || ceEntitate == 2)
                {
                    table.Rows.Add("XII.Capital social vărsat", "", 0, 0, "");
                    table.Rows.Add("Capital social vărsat (ct.1012) (rd.r142+r145+r149+r150+r151+r15)", "141", 0, 0, "r142 + r145 + r149 + r150 + r151 + r152");
                    table.Rows.Add("- deţinut de instituţii publice, (rd.r143+r144)", "142", 0, 0, "r143 +r144");
                    table.Rows.Add("- deţinut de instituţii publice de subord. centrală", "143", 0, 0, "");
                    table.Rows.Add("- deţinut de instituţii publice de subord. locală", "144", 0, 0, "");
                    table.Rows.Add("- deţinut de societăţile cu capital de stat, din care:", "145", 0, 0, "r146+r147+r148");
                    table.Rows.Add("- cu capital integral de stat", "146", 0, 0, "");
                    table.Rows.Add("- cu capital majoritar de stat", "147", 0, 0, "");
                    table.Rows.Add("- cu capital minoritar de stat", "148", 0, 0, "");
                    table.Rows.Add("- deţinut de regii autonome", "149", 0, 0, "");
                    table.Rows.Add("- deţinut de societăţi cu capital privat", "150", 0, 0, "");
                    table.Rows.Add("- deţinut de persoane fizice", "151", 0, 0, "(1012, c)");
                    table.Rows.Add("- deţinut de alte entităţi", "152", 0, 0, "");
                }
                else
                {
                    table.Rows.Add("XII.Capital social vărsat", "", 0, 0, "");
                    table.Rows.Add("Capital social vărsat (ct.1012) (rd.138+141+145+146+147+148)", "137", 0, 0, "r138+r141+r145+r146+r147+r148");
                    table.Rows.Add("- deţinut de instituţii publice, (rd.139+140)", "138", 0, 0, "r139+r140");
                    table.Rows.Add("- deţinut de instituţii publice de subord. centrală", "139", 0, 0, "");
                    table.Rows.Add("- deţinut de instituţii publice de subord. locală", "140", 0, 0, "");
                    table.Rows.Add("- deţinut de societăţile cu capital de stat, din care:", "141", 0, 0, "r142+r143+r144");
                    table.Rows.Add("- cu capital integral de stat", "142", 0, 0, "");
                    table.Rows.Add("- cu capital majoritar de stat", "143", 0, 0, "");
                    table.Rows.Add("- cu capital minoritar de stat", "144", 0, 0, "");
                    table.Rows.Add("- deţinut de regii autonome", "145", 0, 0, "");
                    table.Rows.Add("- deţinut de societăţi cu capital privat", "146", 0, 0, "");
                    table.Rows.Add("- deţinut de persoane fizice", "147", 0, 0, "(1012, c)");
                    table.Rows.Add("- deţinut de alte entităţi", "148", 0, 0, "");
                }
                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Four rows with empty formulas. The first layout numbers them 153 to 156 and the else
        /// layout 149 to 152.
        /// </summary>
        public static DataTable F30_13(int ceEntitate)
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sold_ini", typeof(int));
                table.Columns.Add("sold_fin", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));

                if (ceEntitate == 1 || ceEntitate == 2)
                {
                    table.Rows.Add("XIII. Dividende/vărsăminte cuvenite bugetului de stat sau local, de repartizat din profitul exerciţiului financiar de către companiile naţionale, societăţile naţionale, societăţile şi regiile autonome, din care:", "153", 0, 0, "");
                    table.Rows.Add("- către instituţii publice centrale;", "154", 0, 0, "");
                    table.Rows.Add("- către instituţii publice locale;", "155", 0, 0, "");
                    table.Rows.Add("- către alţi acţionari la care statul/unităţile administrativ teritoriale/instituţiile publice deţin direct/indirect acţiuni sau participaţii indiferent de ponderea acestora", "156", 0, 0, "");
                }
                else
                {
                    table.Rows.Add("XIII. Dividende/vărsăminte cuvenite bugetului de stat sau local, de repartizat din profitul exerciţiului financiar de către companiile naţionale, societăţile naţionale, societăţile şi regiile autonome, din care:", "149", 0, 0, "");
                    table.Rows.Add("- către instituţii publice centrale;", "150", 0, 0, "");
                    table.Rows.Add("- către instituţii publice locale;", "151", 0, 0, "");
                    table.Rows.Add("- către alţi acţionari la care statul/unităţile administrativ teritoriale/instituţiile publice deţin direct/indirect acţiuni sau participaţii indiferent de ponderea acestora", "152", 0, 0, "");
                }

                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// In the first layout row 157 adds rows 158 and 162, which add their own three sub-rows.
        /// In the else layout the top row, 153, has an empty formula, so only rows 154 and 158 are
        /// sums.
        /// </summary>
        public static DataTable F30_14(int ceEntitate)
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sold_ini", typeof(int));
                table.Columns.Add("sold_fin", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));

                if (ceEntitate == 1 || ceEntitate == 2)
                {
                    // Row 157 depends on rows 158 and 162, and those on rows 159 to 161 and 163 to
                    // 165. All of those leaf rows have empty formulas and must be filled from
                    // outside.
                    table.Rows.Add("XIV. Dividende/vărsăminte cuvenite bugetului de stat sau local, virate în perioada de raportare din profitul companiilor naţionale, societăţilor naţionale, societăţilor şi al regiilor autonome, din care:", "157", 0, 0, "r158 + r162");
                    table.Rows.Add("- dividende/vărsăminte din profitul exerciţiului financiar al anului precedent, din care virate:", "158", 0, 0, "r159 +r160+r161");
                    table.Rows.Add("- către instituţii publice centrale", "159", 0, 0, "");
                    table.Rows.Add("- către instituţii publice locale", "160", 0, 0, "");
                    table.Rows.Add("- către alţi acţionari la care statul/unităţile administrativ teritoriale/instituţiile publice deţin direct/indirect acţiuni sau participaţii indiferent de ponderea acestora", "161", 0, 0, "");
                    table.Rows.Add("- dividende/vărsăminte din profitul exerciţiilor financiare anterioare anului precedent, din care virate:", "162", 0, 0, "r163+r164+r165");
                    table.Rows.Add("- către instituţii publice centrale", "163", 0, 0, "");
                    table.Rows.Add("- către instituţii publice locale", "164", 0, 0, "");
                    table.Rows.Add("- către alţi acţionari la care statul/unităţile administrativ teritoriale/instituţiile publice deţin direct/indirect acţiuni sau participaţii indiferent de ponderea acestora", "165", 0, 0, "");
                }
                else
                {
                    // The top row has no formula here. Its value does not follow from rows 154 and
                    // 158, even though both of those rows are sums.
                    table.Rows.Add("XIV. Dividende/vărsăminte cuvenite bugetului de stat sau local, virate în perioada de raportare din profitul companiilor naţionale, societăţilor naţionale, societăţilor şi al regiilor autonome, din care:", "153", 0, 0, "");
                    table.Rows.Add("- dividende/vărsăminte din profitul exerciţiului financiar al anului precedent, din care virate:", "154", 0, 0, "r155+r156+r157");
                    table.Rows.Add("- către instituţii publice de subordonare centrală", "155", 0, 0, "");
                    table.Rows.Add("- către instituţii publice de subordonare locală", "156", 0, 0, "");
                    table.Rows.Add("- către alţi acţionari la care statul/unităţile administrativ teritoriale/instituţiile publice deţin direct/indirect acţiuni sau participaţii indiferent de ponderea acestora", "157", 0, 0, "");
                    table.Rows.Add("- dividende/vărsăminte din profitul exerciţiilor financiare anterioare anului precedent, din care virate:", "158", 0, 0, "r159+r160+r161");
                    table.Rows.Add("- către instituţii publice centrale", "159", 0, 0, "");
                    table.Rows.Add("- către instituţii publice locale", "160", 0, 0, "");
                    table.Rows.Add("- către alţi acţionari la care statul/unităţile administrativ teritoriale/instituţiile publice deţin direct/indirect acţiuni sau participaţii indiferent de ponderea acestora", "161", 0, 0, "");
                }
                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// A single row reading (457,c), numbered 312 for ceEntitate 1 or 2 and 304 otherwise. The
        /// term is a 3-digit prefix, so every 457x account is included.
        /// </summary>
        public static DataTable F30_15(int ceEntitate)
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sold_ini", typeof(int));
                table.Columns.Add("sold_fin", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));

                if (ceEntitate == 1 || ceEntitate == 2)
                {
                    table.Rows.Add("XV. Dividende distribuite", "", 0, 0, "");
                    table.Rows.Add("- Dividende distribuite actionarilor/ asociatilor în perioada de raportare din profitul reportat", "312", 0, 0, "(457,c)");
                }
                else
                {
                    table.Rows.Add("XV. Dividende distribuite", "", 0, 0, "");
                    table.Rows.Add("- dividende distribuite", "304", 0, 0, "(457,c)");
                }

                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// A single row reading (463,d), numbered 315 or 307 depending on the layout. It reads the
        /// same account term as F10_BL row 301 and F10_BS row 302.
        /// </summary>
        public static DataTable F30_16(int ceEntitate)
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sold_ini", typeof(int));
                table.Columns.Add("sold_fin", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));

                if (ceEntitate == 1 || ceEntitate == 2)
                {
                    table.Rows.Add("XVI. Repartizari interimare de dividende", "", 0, 0, "");
                    table.Rows.Add("dividende interimare repartizate", "315", 0, 0, "(463,d)");
                }
                else
                {
                    table.Rows.Add("XVI. Repartizari interimare de dividende", "", 0, 0, "");
                    table.Rows.Add("dividende interimare repartizate", "307", 0, 0, "(463,d)");

                }
                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Four rows with empty formulas, numbered 166 to 169 in the first layout and 162 to 165 in
        /// the else layout.
        /// </summary>
        public static DataTable F30_17(int ceEntitate)
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sold_ini", typeof(int));
                table.Columns.Add("sold_fin", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));

                if (ceEntitate == 1 || ceEntitate == 2)
                {
                    table.Rows.Add("XVII. Creanţe preluate prin cesionare de la persoane juridice*****)", "", 0, 0, "");
                    table.Rows.Add("Creanţe preluate prin cesionare de la persoane juridice (la valoarea nominală), din care:", "166", 0, 0, "");
                    table.Rows.Add("- creanţe preluate prin cesionare de la persoane juridice afiliate", "167", 0, 0, "");
                    table.Rows.Add("Creanţe preluate prin cesionare de la persoane juridice (la cost de achiziţie), din care:", "168", 0, 0, "");
                    table.Rows.Add("- creanţe preluate prin cesionare de la persoane juridice afiliate", "169", 0, 0, "");
                }
                else
                {
                    table.Rows.Add("XVII. Creanţe preluate prin cesionare de la persoane juridice*****)", "", 0, 0, "");
                    table.Rows.Add("Creanţe preluate prin cesionare de la persoane juridice (la valoarea nominală), din care:", "162", 0, 0, "");
                    table.Rows.Add("- creanţe preluate prin cesionare de la persoane juridice afiliate", "163", 0, 0, "");
                    table.Rows.Add("Creanţe preluate prin cesionare de la persoane juridice (la cost de achiziţie), din care:", "164", 0, 0, "");
                    table.Rows.Add("- creanţe preluate prin cesionare de la persoane juridice afiliate", "165", 0, 0, "");
                }
                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// (7017, d) is a 4-digit term, so only rows whose trimmed cont is exactly 7017 match, and
        /// the debit column is read.
        /// </summary>
        public static DataTable F30_18(int ceEntitate)
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sold_ini", typeof(int));
                table.Columns.Add("sold_fin", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));

                if (ceEntitate == 1 || ceEntitate == 2)
                {
                    table.Rows.Add("XVIII. Venituri obţinute din activităţi agricole)", "", 0, 0, "");
                    table.Rows.Add("Venituri obţinute din activităţi agricole", "170", 0, 0, "(7017, d)");
                }
                else
                {
                    table.Rows.Add("XVIII. Venituri obţinute din activităţi agricole ******)", "", 0, 0, "");
                    table.Rows.Add("Venituri obţinute din activităţi agricole", "166", 0, 0, "(7017, d)");
                }
                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// The two layouts hold different content, not only different numbers. ceEntitate 1 or 2
        /// gives a four-row breakdown numbered 322 to 325. Any other value gives a full
        /// income-and-expense block numbered 167 to 236, plus 3xx rows, with its own rN totals and
        /// profit and loss pairs.
        /// </summary>
        public static DataTable F30_19(int ceEntitate)
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sold_ini", typeof(int));
                table.Columns.Add("sold_fin", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));
                table.Columns.Add("bt_formula", typeof(string));

                if (ceEntitate == 1 || ceEntitate == 2)
                {
                    // Rows 323 to 325 have empty formulas, so only row 322 gets a value from the
                    // 6587 debit.
                    table.Rows.Add("XIX. Cheltuieli privind calamitățile și alte evenimente similare(ct. 6587), din care:", "322", 0, 0, "(6587, d)", "");
                    table.Rows.Add("-inundatii", "323", 0, 0, "", "");
                    table.Rows.Add("-seceta", "324", 0, 0, "", "");
                    table.Rows.Add("-alunecări de teren", "325", 0, 0, "", "");
                }
                else
                {
                    // This block mirrors the F20 layout under numbers shifted into the 167 to 236
                    // range. Its rN formulas refer only to rows inside this branch, and row 171
                    // and row 204 are never used.
                    table.Rows.Add("XIX. Situatia veniturilor si cheltuielilor", "", 0, 0, "", "");
                    table.Rows.Add("1. Cifra de afaceri netă (rd. 168+169-170+172)", "167", 0, 0, "r168+r169-r170+r172", "");
                    table.Rows.Add("- din care, cifra de afaceri netă realizată din operațiuni desfășurate pe tetirotiul național", "342", 0, 0, "r168+r169-r170+r172", "");
                    table.Rows.Add("Producţia vândută (ct.701+702+703+704+705+706+708)", "168", 0, 0, "(701, c) + (702, c) + (703, c) + (704, c) + (705, c) + (706, c) + (708, c)", "");
                    table.Rows.Add("Venituri din vânzarea mărfurilor (ct. 707)", "169", 0, 0, "(707, c)", "");
                    table.Rows.Add("Reduceri comerciale acordate (ct. 709)", "170", 0, 0, "(709, d)", "");
                    table.Rows.Add("Venituri din subvenţii de exploatare aferente cifrei de afaceri nete (ct.7411)", "172", 0, 0, "(7411, c)", "");
                    table.Rows.Add("2. Venituri aferente costului producţiei în curs de execuţie (ct.711+712)", "", 0, 0, "", "");
                    // Both 711 and 712 credit sums are added, and then the running total is
                    // clamped at zero. Example: 400 and 0 give 400. The clamp only matters if the
                    // summed column is negative. Row 174 reads the debit side the same way,
                    // because each of its pieces contains a d.
                    table.Rows.Add("   Sold C", "173", 0, 0, "max[(711, c)+(712, c)]", "");
                    table.Rows.Add("   Sold D", "174", 0, 0, "max[(711, d)+(712, d)]", "");
                    table.Rows.Add("3.Producţia realizată de entitate pentru scopurile sale proprii și capitalizată (ct.721 + 722)", "175", 0, 0, "(721, c) + (722, c)", "");
                    table.Rows.Add("4.Venituri din reevaluarea imobilizărilor corporale (ct. 755)", "176", 0, 0, "(755, c)", "");
                    table.Rows.Add("5.Venituri din producţia de investiţii imobiliare (ct. 725)", "177", 0, 0, "(725, c)", "");
                    table.Rows.Add("6.Venituri din subvenții de exploatare (ct. 7412 + 7413 + 7414 + 7415 + 7416 + 7417 + 7419)", "178", 0, 0, "(7412, c) + (7413, c) + (7414, c) + (7415, c) + (7416, c) + (7417, c) + (7419, c)", "");
                    table.Rows.Add("7.Alte venituri din exploatare (ct.751+758+7815)", "179", 0, 0, "(751, c) + (758, c) + (7815, c)", "");
                    table.Rows.Add("- din care, venituri din subventii pentru investitii (ct. 7584)", "180", 0, 0, "(7584, c)", "");
                    table.Rows.Add("- din care, venituri din fondul comercial negativ (ct. 7815)", "181", 0, 0, "(7815, c)", "");
                    // Like F20 row 16, row 182 repeats the parts of row 167 instead of naming
                    // r167. It does not depend on row 167 being filled.
                    table.Rows.Add("VENITURI DIN EXPLOATARE – TOTAL (rd. 167+173-174+175+176+177+178+179)", "182", 0, 0, "r168 + r169 - r170 + r172 + r173 - r174 + r175 + r176 + r177 + r178 + r179", "");
                    table.Rows.Add("8.a) Cheltuieli cu materiile prime şi materialele consumabile (ct.601+602)", "183", 0, 0, "(601, d) + (602, d)", "");
                    table.Rows.Add("Alte cheltuieli materiale (ct.603+604+606+608)", "184", 0, 0, " (603, d) + (604, d) + (606, d) + (608, d)", "");
                    table.Rows.Add("b) Cheltuieli privind utilitatile (ct.605), din care:", "185", 0, 0, "(605, d)", "");
                    table.Rows.Add("- cheltuielile privind consumul de energie (ct. 6051)", "326", 0, 0, " (6051, d)", "");
                    table.Rows.Add("- cheltuielile privind consumul de gaze naturale (ct. 6053)", "327", 0, 0, "(6053, d)", "");
                    table.Rows.Add("c) Cheltuieli privind mărfurile (ct.607)", "186", 0, 0, "(607, d)", "");
                    table.Rows.Add("Reduceri comerciale primite (ct. 609)", "187", 0, 0, "(609, c)", "");
                    table.Rows.Add("9.Cheltuieli cu personalul (rd. 189+190)", "188", 0, 0, "r189+r190", "");
                    table.Rows.Add("a) Salarii şi indemnizaţii (ct.641+642+643+644)", "189", 0, 0, "(641, d) + (642 ,d) + (643,d) + (644,d)", "");
                    table.Rows.Add("b) Cheltuieli privind asigurările şi protecţia socială (ct.645 + 646)", "190", 0, 0, "(645, d) + (646, d)", "");
                    // Row 191 uses row 330, which is added just after it. A top-down pass would
                    // reach row 191 before row 330 has a value.
                    table.Rows.Add("10.a) Ajustări de valoare privind imobilizările corporale şi necorporale (rd. 191a+192-193)", "191", 0, 0, "r330+r192-r193", "");
                    table.Rows.Add("a.1) Cheltuieli de exploatare privind amortizarea imobilizărilor (ct. 6811)", "330", 0, 0, "(6811, d)", "");
                    table.Rows.Add("a.2) Alte Cheltuieli((ct. 6813+6817+din ct.6818)", "192", 0, 0, "(6813, d)  + (6817, d) + (6818, d)", "");
                    table.Rows.Add("a.3) Venituri (ct.7813+din ct.7818)", "193", 0, 0, "(7813, c) + (7818, c)", "");
                    table.Rows.Add("b) Ajustări de valoare privind activele circulante (rd. 195-196)", "194", 0, 0, "r195-r196", "");
                    table.Rows.Add("b.1) Cheltuieli (ct.654 + 6814 +din ct. 6818 )", "195", 0, 0, "(654, d) + (6814, d)", "");
                    table.Rows.Add("b.2) Venituri (ct.754+7814+ din ct.7818)", "196", 0, 0, "(754, c) + (7814, c)", "");
                    // Row 197 adds rows 198 to 203 and 331, 335, 337 and 339. The sub-rows 332 to
                    // 334, 336, 338, 340 and 322 to 324 are breakdowns and are not added.
                    table.Rows.Add("11. Alte cheltuieli de exploatare (rd. 198 la 203+198a+198e+198g+198i)", "197", 0, 0, "r198+r199+r200+r201+r202+r203+r331+r335+r337+r339", "");
                    table.Rows.Add("11.1. Cheltuieli privind prestaţiile externe (ct.611+612+613+614+615+621+622+623+624+625+626+627+628)", "198", 0, 0, "(611, d) + (613, d) + (614, d) + (615, d) + (621, d) + (622, d) + (623, d) + (624, d) + (625, d) + (626, d) + (627, d) + (628, d)", "");
                    table.Rows.Add("11.2. Cheltuieli cu redevențele, locațiile de gestiune și chiriile (ct. 612), din care:", "331", 0, 0, "(612, d)", "");
                    table.Rows.Add("    - Cheltuieli cu redevențele (ct. 6121)", "332", 0, 0, "(6121, d)", "");
                    table.Rows.Add("    - Cheltuieli cu locațiile de gestiune (ct. 6122)", "333", 0, 0, "(6122, d)", "");
                    table.Rows.Add("    - Cheltuieli cu chiriile ( ct. 6123)", "334", 0, 0, "(6123, d)", "");
                    table.Rows.Add("11.3. Cheltuieli aferente drepturilor de proprietate intelectuală (ct. 616)", "335", 0, 0, "(616, d)", "");
                    table.Rows.Add("   - din care, cheltuielile în relația cu entitățile afiliate", "336", 0, 0, "", "");
                    table.Rows.Add("11.4. 11.4. Cheltuieli de management (ct. 617)", "337", 0, 0, "(617, d)", "");
                    table.Rows.Add("   - din care, cheltuielile în relația cu entitățile afiliate", "338", 0, 0, "", "");
                    table.Rows.Add("11.5 Cheltuieli de consultanță (ct. 618)", "339", 0, 0, "(618, d)", "");
                    table.Rows.Add("   - din care, cheltuielile în relația cu entitățile afiliate", "340", 0, 0, "", "");
                    table.Rows.Add("11.6. Cheltuieli cu alte impozite, taxe şi vărsăminte asimilate; cheltuieli reprezentând transferuri şi contribuţii datorate în baza unor acte normative speciale (ct. 635 + 6586)", "199", 0, 0, "(635, d) + (6586, d)", "");
                    table.Rows.Add("11.7. Cheltuieli cu protecţia mediului înconjurător (ct. 652)", "200", 0, 0, "(652, d)", "");
                    table.Rows.Add("11.8 Cheltuieli din reevaluarea imobilizărilor corporale (ct. 655)", "201", 0, 0, "(655, d)", "");
                    // Rows 202 and 322 both read (6587, d), so the flood sub-row starts equal to
                    // the whole calamity row.
                    table.Rows.Add("11.9. Cheltuieli privind calamităţile şi alte evenimente similare (ct. 6587) din care:", "202", 0, 0, "(6587, d)", "");
                    table.Rows.Add("   - inundatii", "322", 0, 0, "(6587, d)", "");
                    table.Rows.Add("   - seceta", "323", 0, 0, "", "");
                    table.Rows.Add("   - alunecari de terean", "324", 0, 0, "", "");
                    table.Rows.Add("11.10. Alte cheltuieli (ct. 6581 + 6582 + 6583 + 6584 + 6588)", "203", 0, 0, "(6581, d) + (6582, d) + (6583, d) + (6584, d) + (6588, d)", "");
                    // Row 205 is the difference of rows 206 and 207 with no clamp, so it is
                    // negative when provision income exceeds the expense.
                    table.Rows.Add("12.Ajustări privind provizioanele (rd. 206-207)", "205", 0, 0, "r206-r207", "");
                    table.Rows.Add("   - Cheltuieli (ct.6812)", "206", 0, 0, "(6812, d)", "");
                    table.Rows.Add("   - Venituri (ct.7812)", "207", 0, 0, "(7812, c)", "");
                    table.Rows.Add("CHELTUIELI DE EXPLOATARE – TOTAL (rd. 183+184+185+186-187+188+191+194+197+205)", "208", 0, 0, "r183+r184+r185+r186-r187+r188+r191+r194+r197+r205", "");
                    table.Rows.Add("PROFITUL SAU PIERDEREA DIN EXPLOATARE:", "", 0, 0, "", "");
                    table.Rows.Add("   - Profit (rd. 182-208)", "209", 0, 0, "max(r182-r208)", "");
                    table.Rows.Add("   - Pierdere (rd. 208-182)", "210", 0, 0, "max(r208-r182)", "");
                    table.Rows.Add("13.Venituri din interese de participare (ct.7611+7612+7613)", "211", 0, 0, "(7611, c) + (7612, c) + (7613, c)", "");
                    table.Rows.Add("   - din care, veniturile obţinute de la entităţile afiliate", "212", 0, 0, "", "");
                    table.Rows.Add("14. Venituri din dobânzi (ct.766)", "213", 0, 0, "(766, c)", "");
                    table.Rows.Add("   - din care, veniturile obţinute de la entităţile afiliate", "214", 0, 0, "", "");
                    table.Rows.Add("15. Venituri din subvenţii de exploatare pentru dobânda datorată (ct. 7418)", "215", 0, 0, "(7418, c)", "");
                    table.Rows.Add("16. Alte venituri financiare (ct. 7615 + 762 + 764 + 765 + 767 + 768)", "216", 0, 0, "(7615,c) + (762,c) + (764,c) + (765,c) + (767,c) + (768,c)", "");
                    table.Rows.Add("   - din care, venituri din alte imobilizări financiare (ct. 7615)", "217", 0, 0, "(7615, c)", "");
                    table.Rows.Add("VENITURI FINANCIARE – TOTAL (rd. 211 + 213 + 215 + 216)", "218", 0, 0, "r211 + r213 + r215 + r216", "");
                    table.Rows.Add("17. Ajustări de valoare privind imobilizările financiare şi investiţiile financiare deţinute ca active circulante (rd. 220 - 221)", "219", 0, 0, "r220-r221", "");
                    table.Rows.Add("   - Cheltuieli (ct.686)", "220", 0, 0, "(686, d)", "");
                    table.Rows.Add("   - Venituri (ct.786)", "221", 0, 0, "(786, c)", "");
                    table.Rows.Add("18. Cheltuieli privind dobânzile (ct.666)", "222", 0, 0, "(666, d)", "");
                    table.Rows.Add("   - din care, cheltuielile în relaţia cu entităţile afiliate", "223", 0, 0, "", "");
                    table.Rows.Add("19. Alte cheltuieli financiare (ct.663+664+665+667+668)", "224", 0, 0, "(663, d) + (664, d) + (665, d)  + (667, d) + (668, d)", "");
                    table.Rows.Add("CHELTUIELI FINANCIARE – TOTAL (rd. 219+222+224)", "225", 0, 0, "r219+r222+r224", "");
                    table.Rows.Add("PROFITUL SAU PIERDEREA FINANCIAR(Ă):", "", 0, 0, "", "");
                    table.Rows.Add("  - Profit (rd. 218 - 225)", "226", 0, 0, "max(r218-r225)", "");
                    table.Rows.Add("  - Pierdere (rd. 225 - 218)", "227", 0, 0, "max(r225-r218)", "");
                    table.Rows.Add("VENITURI TOTALE (rd. 182+218)", "228", 0, 0, "r182+r218", "");
                    table.Rows.Add("CHELTUIELI TOTALE (rd. 208+225)", "229", 0, 0, "r208+r225", "");
                    table.Rows.Add("18.PROFITUL SAU PIERDEREA BRUT(Ă):", "", 0, 0, "", "");
                    table.Rows.Add("  - Profit (rd. 228-229)", "230", 0, 0, "max(r228-r229)", "");
                    table.Rows.Add("  - Pierdere (rd. 229-228)", "231", 0, 0, "max(r229-r228)", "");
                    table.Rows.Add("20. Impozitul pe profit (ct. 691)", "232", 0, 0, "(691, d)", "");
                    table.Rows.Add("21. Cheltuieli cu impozitul pe profit rezultat din decontarile in cadrul grupului fiscal in domeniul impozitului pe profit (ct. 694)", "328", 0, 0, "(694, d)", "");
                    table.Rows.Add("22. Venituri din impozitul pe profit rezultat din decontarile in cadrul grupului fiscal in domeniul impozitului pe profit (ct. 794)", "329", 0, 0, "(794, c)", "");
                    table.Rows.Add("23. Impozitul specific unor activitati (ct. 695)", "233", 0, 0, "(695, d)", "");
                    table.Rows.Add("24. Alte impozite neprezentate la elementele de mai sus (ct. 698)", "234", 0, 0, "(698, d)", "");
                    table.Rows.Add("PROFITUL SAU PIERDEREA NET(Ă) A PERIOADEI DE RAPORTARE:", "", 0, 0, "", "");
                    // Example with a clamp at zero: rows 230 = 1000, 232 = 160, 233 = 0, 234 = 10,
                    // 328 = 20 and 329 = 50, with 231 at 0. Row 235 is 1000 - 160 - 10 - 20 + 50 =
                    // 860, and row 236 is -860, which becomes 0.
                    table.Rows.Add("  - Profit   (rd. 230-231-232-233-234-328+329)", "235", 0, 0, "max(r230-r231-r232-r233-r234-r328+r329)", "");
                    table.Rows.Add("  - Pierdere (rd. 231+232+233+234-230+328-329)", "236", 0, 0, "max(r231+r232+r233+r234-r230+r328-r329)", "");
                }
                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Builds a movement table with five int columns, from sold_ini to sold_fin, and two
        /// formula columns. Each item row pairs a debit formula in expresie_formula with the
        /// matching credit formula in expresie_formula_2. Headings and totals get eight values, so
        /// their expresie_formula_2 stays DBNull.
        /// </summary>
        public static DataTable F40_1()
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sold_ini", typeof(int));
                table.Columns.Add("cresteri", typeof(int));
                table.Columns.Add("reduceri", typeof(int));
                table.Columns.Add("dezm_casari", typeof(int));
                table.Columns.Add("sold_fin", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));
                table.Columns.Add("expresie_formula_2", typeof(string));

                table.Rows.Add("A.I. Imobilizări necorporale", "", 0, 0, 0, 0, 0, "");

                // For one account the first formula reads its debit and the second its credit.
                // Example: 201 with a debit of 12000 and a credit of 2000 gives 12000 from the
                // first formula and 2000 from the second.
                table.Rows.Add("1. Cheltuieli de constituire", "1", 0, 0, 0, 0, 0, "(201, d)", "(201, c)");
                table.Rows.Add("2. Cheltuieli de dezvoltare", "2", 0, 0, 0, 0, 0, "(203, d)", "(203, c)");
                table.Rows.Add("3. Concesiuni, brevete, licente, marci comerciale, drepturi si active similare si alte imobilizari necorporale", "3", 0, 0, 0, 0, 0, "(205, d) + (208, d)", "(205, c) + (208, c)");
                table.Rows.Add("4. Fond comercial", "4", 0, 0, 0, 0, 0, "(207, d)", "(207, c)");
                table.Rows.Add("5. Active necorporale de explorare si evaluare a resurselor minerale", "5", 0, 0, 0, 0, 0, "(206, d)", "(206, c)");

                table.Rows.Add("6. Avansuri acordate pentru imobilizari necorporale", "6", 0, 0, 0, 0, 0, "(4094, d)", "(4094, c)");

                // Totals have an empty first formula and no second one, so neither formula yields
                // a value. The rows they name in their labels must be added from outside.
                table.Rows.Add("TOTAL (rd. 01 la 06)", "7", 0, 0, 0, 0, 0, "");

                table.Rows.Add("II. Imobilizări corporale", "", 0, 0, 0, 0, 0, "");

                table.Rows.Add("1. Terenuri și amenajări de terenuri", "8", 0, 0, 0, 0, 0, "(211, d)", "(211, c)");
                table.Rows.Add("2. Constructii", "9", 0, 0, 0, 0, 0, "(212, d)", "(212, c)");
                // 2131 and 2133 are 4-digit exact terms, so the rows split account 213 between
                // rows 10 and 11. Any 213x account not named in either row is counted in neither.
                table.Rows.Add("3. Instalatii tehnice si masini", "10", 0, 0, 0, 0, 0, "(2131, d) + (2133, d)", "(2131, c) + (2133, c)");
                table.Rows.Add("4. Alte instalatii , utilaje si mobilier", "11", 0, 0, 0, 0, 0, "(2132, d) + (2134, d) + (214, d)", "(2132, c) + (2134, c) + (214, c)");
                table.Rows.Add("5. Investiţii imobiliare", "12", 0, 0, 0, 0, 0, "(215, d)", "(215, c)");
                table.Rows.Add("6. Imobilizări corporale în curs de execuţie", "13", 0, 0, 0, 0, 0, "(231, d)", "(231, c)");
                table.Rows.Add("7. Investiţii imobiliare în curs de execuţie", "14", 0, 0, 0, 0, 0, "(235, d)", "(235, c)");
                table.Rows.Add("8. Active corporale de explorare şi evaluare a resurselor minerale", "15", 0, 0, 0, 0, 0, "(216, d)", "(216, c)");
                table.Rows.Add("9. Active biologice productive", "16", 0, 0, 0, 0, 0, "(217, d)", "(217, c)");

                table.Rows.Add("10. Avansuri acordate pentru imobilizări corporale", "17", 0, 0, 0, 0, 0, "(4093, d)", "(4093, c)");

                table.Rows.Add("TOTAL (rd. 08 la 17)", "18", 0, 0, 0, 0, 0, "");

                // Row 19 mixes sides within each formula. The first formula subtracts the 296
                // credit from four debit sums, and the second subtracts the 269 debit from four
                // credit sums.
                table.Rows.Add("III. Imobilizări financiare", "19", 0, 0, 0, 0, 0, "(261, d) + (263, d) + (265, d) + (266, d) - (296, c)", "(261, c)  + (263, c) + (265, c) + (266, c) - (269, d)");

                table.Rows.Add("ACTIVE IMOBILIZATE – TOTAL (rd. 05 + 18 + 19)", "20", 0, 0, 0, 0, 0, "");

                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// The pairing is the reverse of F40_1: expresie_formula reads the credit side and
        /// expresie_formula_2 the debit side of each 28xx account. Totals and headings get seven
        /// values, so their expresie_formula_2 stays DBNull.
        /// </summary>
        public static DataTable F40_2()
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sold_ini", typeof(int));
                table.Columns.Add("amort_curs_an", typeof(int));
                table.Columns.Add("amort_imob", typeof(int));
                table.Columns.Add("sold_fin", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));
                table.Columns.Add("expresie_formula_2", typeof(string));

                table.Rows.Add("I. Imobilizări necorporale", "", 0, 0, 0, 0, "");

                // Example: 2801 with a credit of 3000 and a debit of 500 gives 3000 from the first
                // formula and 500 from the second.
                table.Rows.Add("1. Cheltuieli de constituire", "21", 0, 0, 0, 0, "(2801, c)", "(2801, d)");
                table.Rows.Add("2. Cheltuieli de dezvoltare", "22", 0, 0, 0, 0, "(2803, c)", "(2803, d)");
                table.Rows.Add("3. Concesiuni, brevete, licente, marci comerciale, drepturi si active similare si alte imobilizari necorporale", "23", 0, 0, 0, 0, "(2805, c) + (2808, c)", "(2805, d) + (2808, d)");
                table.Rows.Add("4. Fond comercial", "24", 0, 0, 0, 0, "(2807, c)", "(2807, d)");

                table.Rows.Add("5. Active necorporale de explorare si evaluare a resurselor minerale", "25", 0, 0, 0, 0, "(2806, c)", "(2806, d)");

                table.Rows.Add("TOTAL (rd. 21 la 25)", "26", 0, 0, 0, 0, "");

                table.Rows.Add("II. Imobilizări corporale", "", 0, 0, 0, 0, "");

                table.Rows.Add("1. Amenajari de terenuri", "27", 0, 0, 0, 0, "(2811, c)", "(2811, d)");
                table.Rows.Add("2. Constructii", "28", 0, 0, 0, 0, "(2812, c)", "(2812, d)");
                table.Rows.Add("3. Instalatii tehnice si masini", "29", 0, 0, 0, 0, "(2813, c)", "(2813, d)");
                table.Rows.Add("4. Alte instalatii, utilaje si mobilier", "30", 0, 0, 0, 0, "(2814, c)", "(2814, d)");
                table.Rows.Add("5. Investiţii imobiliare", "31", 0, 0, 0, 0, "(2815, c)", "(2815, d)");

                table.Rows.Add("6. Active corporale de explorare şi evaluare a resurselor minerale", "32", 0, 0, 0, 0, "(2816, c)", "(2816, d)");

                table.Rows.Add("7. Active biologice productive", "33", 0, 0, 0, 0, "(2817, c)", "(2817, d)");

                table.Rows.Add("TOTAL (rd.27 la 33)", "34", 0, 0, 0, 0, "");

                // The final total has an empty formula. Like the other totals here, its value must
                // be built from the rows its label names.
                table.Rows.Add("AMORTIZĂRI – TOTAL (rd. 22 + 30)", "35", 0, 0, 0, 0, "");

                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Every formula in this table is empty or DBNull, so SumaBilant returns 0 for each row.
        /// The four int columns, sold_ini, ajust_curs_an, ajust_reluate and sold_fin, are for
        /// values supplied from outside.
        /// </summary>
        public static DataTable F40_3()
        {
            try
            {
                var table = new DataTable();
                table.Columns.Add("den_element", typeof(string));
                table.Columns.Add("rand", typeof(string));
                table.Columns.Add("sold_ini", typeof(int));
                table.Columns.Add("ajust_curs_an", typeof(int));
                table.Columns.Add("ajust_reluate", typeof(int));
                table.Columns.Add("sold_fin", typeof(int));
                table.Columns.Add("expresie_formula", typeof(string));
                table.Columns.Add("expresie_formula_2", typeof(string));

                table.Rows.Add("I. Imobilizări necorporale", "", 0, 0, 0, 0, "");
                table.Rows.Add("1. Cheltuieli de dezvoltare", "36", 0, 0, 0, 0, "", "");

                table.Rows.Add("2. Concesiuni, brevete, licente, marci comerciale, drepturi si active similare si alte imobilizari necorporale", "37", 0, 0, 0, 0, "", "");

                table.Rows.Add("3. Active necorporale de explorare si evaluare a resurselor minerale", "38", 0, 0, 0, 0, "", "");

                table.Rows.Add("4. Avansuri acordate pentru imobilizări necorporale", "39", 0, 0, 0, 0, "", "");

                table.Rows.Add("TOTAL (rd.36 la 39)", "40", 0, 0, 0, 0, "");

                table.Rows.Add("II. Imobilizări corporale", "", 0, 0, 0, 0, "");

                table.Rows.Add("1. Terenuri și amenajări de terenuri", "41", 0, 0, 0, 0, "", "");

                table.Rows.Add("2. Constructii", "42", 0, 0, 0, 0, "", "");

                table.Rows.Add("3. Instalatii tehnice si masini", "43", 0, 0, 0, 0, "", "");
                table.Rows.Add("4. Alte instalatii, utilaje si mobilier", "44", 0, 0, 0, 0, "", "");
                table.Rows.Add("5. Investiţii imobiliare", "45", 0, 0, 0, 0, "", "");
                table.Rows.Add("6. Investiţii corporale în curs de execuţie", "46", 0, 0, 0, 0, "", "");
                table.Rows.Add("7. Investiţii imobiliare în curs de execuţie", "47", 0, 0, 0, 0, "", "");
                table.Rows.Add("8. Active corporale de explorare şi evaluare a resurselor minerale", "48", 0, 0, 0, 0, "", "");
                table.Rows.Add("9. Active biologice productive", "49", 0, 0, 0, 0, "", "");

                // Row 50 is given seven values, like the headings and totals, so its
                // expresie_formula_2 stays DBNull while the other item rows hold "".
                table.Rows.Add("10. Avansuri acordate pentru imobilizări corporale", "50", 0, 0, 0, 0, "");

                table.Rows.Add("TOTAL (rd. 41 la 50)", "51", 0, 0, 0, 0, "");

                table.Rows.Add("III. Imobilizări financiare", "52", 0, 0, 0, 0, "", "");

                table.Rows.Add("AJUSTĂRI PENTRU DEPRECIERE – TOTAL (rd. 40 + 51 + 52)", "53", 0, 0, 0, 0, "");

                return table;
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Evaluates one formula against the trial-balance table and returns its signed total. Only
        /// account terms of the form "(account, d)" or "(account, c)" count. Row references such as
        /// "r1+r2" or "r101" add nothing here, because a number after an "r" is not read as an
        /// account. An empty formula returns 0. Any exception is shown in a message
        /// box and 0 is returned, so a result of 0 can also mean that evaluation failed.
        /// </summary>
        public static decimal SumaBilant(string tipSold, DataTable Balanta, string Formula)
        {
            // Any exception inside this block, including a null Formula, a missing column or a
            // failed conversion, ends the whole call in the catch. The sum built so far is then
            // discarded, so one bad term turns the full result into 0.
            try
            {
                // Splitting on ")" leaves each account term as a piece that starts with its
                // operator, as in " - (2801, c". For "(201, d) - (2801, c)" the pieces are "(201,
                // d" and " - (2801, c", and the empty string after the last ")" is dropped.
                string[] conturiArray = Formula.Split(')').Where(x => !string.IsNullOrEmpty(x)).ToArray();

                // tip_cont holds only digits found by the regex, so quoting it into the Select
                // filter below cannot break the filter expression.
                string tip_cont = "";
                string ce_parte_sold = "";
                string operat = "";         //+ sau -
                decimal sumaDinCont = 0;
                decimal sumaRezultata = 0;
                // Pieces are handled left to right, and each one adds or subtracts its own sum.
                // The order of terms therefore only matters when the formula contains max, where
                // the clamp runs after each piece.
                foreach (string cl in conturiArray)
                {
                    // Only the piece after the closing "]" of a max[...] contains "]", and it is
                    // skipped whole. A term written after the bracket in the same piece would be
                    // skipped with it.
                    if (!cl.Contains("]"))
                    {
                        sumaDinCont = 0;

                        // The first run of digits in the piece is taken as the account, so spaces
                        // and missing spaces around the comma both parse. A number that follows an
                        // "r" is a row reference, not an account. A piece of row references only,
                        // such as "r101+r102", or a leftover piece such as " ", yields an empty
                        // string, which the length switch skips.
                        tip_cont = Regex.Match(cl, @"(?<![rR\d])\d+").ToString();

                        // Example: tipSold "fin" with a d term reads "sold_fin_d", while tipSold
                        // "T" with a c term reads "sume_T_c". The comparison is case-sensitive, so
                        // "t" or "an" would build sold_ names. Only a lower-case d anywhere in the
                        // piece selects the debit column; anything else, including "D", reads the
                        // credit column.
                        if ((tipSold != "T") && (tipSold != "AN"))
                            ce_parte_sold = cl.Contains("d") ? "sold_" + tipSold + "_d" : "sold_" + tipSold + "_c";
                        else
                            ce_parte_sold = cl.Contains("d") ? "sume_" + tipSold + "_d" : "sume_" + tipSold + "_c";

                        // "+" is checked before "-", and a piece with neither, which is normally
                        // the first term, is added. The operator is taken from the whole piece, so
                        // only one operator per piece is expected.
                        operat = cl.Contains("+") ? "+" : cl.Contains("-") ? "-" : "";

                        string expr = "";
                        // The digit count decides how the account is matched against the trial
                        // balance. With 3 digits it is a prefix of cont, with 4 an exact cont, and
                        // with 5 to 9 an exact match of cont and anl joined.
                        switch (tip_cont.Length)
                        {
                            // SUBSTRING in a DataColumn filter counts from 1, so this compares the
                            // first three characters of the trimmed cont. "(109, d)" therefore
                            // matches 109, 1091 and 1095 alike.
                            case 3:
                                expr = "substring(TRIM(cont),1,3) = '" + tip_cont + "'";
                                break;

                            // An exact comparison: "(2801, c)" matches a trimmed cont of "2801"
                            // but not a longer code that starts with 2801.
                            case 4:
                                expr = "TRIM(cont) = '" + tip_cont + "'";
                                break;

                            // cont and anl are joined before trimming, so blanks at the end of
                            // cont stay between the two parts. A 9-digit term such as 442800001
                            // only matches rows whose joined cont and anl read exactly that
                            // string.
                            case 5:  //analitic
                            case 6:  //analitic
                            case 7:  //analitic
                            case 8:  //analitic
                            case 9:  //analitic
                                expr = "TRIM(cont+anl) = '" + tip_cont + "'";
                                break;

                            default:
                                // Numbers shorter than 3 or longer than 9 digits, and empty
                                // leftovers, are skipped. This also bypasses the max clamp for
                                // that piece.
                                continue;
                        }

                        // Select scans the whole trial balance once for each term. A missing cont
                        // or anl column throws here, and the exception reaches the catch.
                        var randuriCont = Balanta.Select(expr);

                        // An account with no matching rows contributes nothing and raises no
                        // error. A misspelled or absent account therefore shows up only as a
                        // smaller total.
                        if (randuriCont.Length > 0)
                        {
                            // CopyToDataTable copies the matched rows into a separate table, so
                            // the Compute call below sums only those rows.
                            var fila = randuriCont.CopyToDataTable();
                            // The column named by ce_parte_sold must exist in Balanta, or Compute
                            // throws. Example: "Sum(sold_fin_d)" over three matched rows of 100,
                            // 250 and 50 gives 400.
                            var calcul = fila.Compute("Sum(" + ce_parte_sold + ")", string.Empty);
                            // If every summed cell is DBNull, Compute returns DBNull,
                            // Convert.ToDecimal throws, and the whole call returns 0 from the
                            // catch.
                            sumaDinCont = Convert.ToDecimal(calcul);

                            // For " - (2801, c" the sum is subtracted, and for a first term with
                            // no operator it is added. Continuing the earlier example, 10000 added
                            // and then 4000 subtracted gives 6000.
                            if ((operat == "+") || (string.IsNullOrEmpty(operat)))
                                sumaRezultata += sumaDinCont;
                            else if (operat == "-")
                                sumaRezultata -= sumaDinCont;
                        }


                        // The test looks at the whole Formula, so any formula containing "max" is
                        // clamped after each processed piece, even one that matched no rows. With
                        // two terms the result equals the larger of first minus second and 0. With
                        // more terms a negative running total is reset to 0 before the later terms
                        // are added.
                        if (Formula.Contains("max"))
                            sumaRezultata = Math.Max(sumaRezultata, 0);
                    }
                }

                // Pieces that matched no rows, or that were skipped for their length, leave the
                // sum unchanged. A formula of row references only therefore returns 0.
                return sumaRezultata;
            }
            catch (Exception ex)
            {
                // ex.ToString() includes the exception type, message and stack trace. The message
                // box blocks until it is closed, so a caller evaluating many formulas sees one box
                // for each failing call.
                MessageBox.Show(ex.ToString());
                return 0;
            }
        }
    }
}
