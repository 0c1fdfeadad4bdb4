#!/usr/bin/python3
# Makes the source folder of the calculation tests (python3-dbf): the two trial balances,
# balanta_ultima.dbf (the current year) and balanta_veche.dbf (the previous year), a few accounts
# each, in the layout TipBalanta reads (see README, "002_TelviRo: calculation"), and the company
# record firma.dbf that the window's Load reads. balanta_conturi.dbf is a current balance with more
# accounts, which a test puts in place of balanta_ultima.dbf. Run: /usr/bin/python3 make_balante.py
import os
import dbf

CAMPURI = ('cont C(4); anl C(5); sold_I_d N(15,2); sold_I_c N(15,2); sume_AN_d N(15,2); '
           'sume_AN_c N(15,2); sume_T_d N(15,2); sume_T_c N(15,2); sold_FIN_d N(15,2); sold_FIN_c N(15,2)')

#        cont    anl      I_d   I_c   AN_d  AN_c  T_d   T_c   FIN_d FIN_c
ULTIMA = [('1012', '',      0,  200,    0,    0,    0,  200,    0,  200),
          ('2131', '',    800,    0,  200,  100, 1000,  100,  900,    0),
          ('2813', '',      0,  100,    0,   50,    0,  150,    0,  150),
          ('401',  '',      0,  200,  600,  700,  600,  900,    0,  300),
          ('4428', '00001', 0,    0,    0,   40,    0,   40,    0,   40),
          ('5121', '',   1000,    0, 2000, 1500, 3000, 1500, 1500,    0),
          ('607',  '',      0,    0, 3000, 3000, 3000, 3000,    0,    0),
          ('7017', '',      0,    0,  600,  600,  600,  600,    0,    0),
          ('707',  '',      0,    0, 5000, 5000, 5000, 5000,    0,    0)]
# The current balance of the account-side test: ULTIMA with bonds and their accrued interest,
# own shares, impaired loans and production in progress, group profit tax, and the debts that
# section VIII totals.
CONTURI = ULTIMA + [('161',  '',      0, 1000,    0,    0,    0, 1000,    0, 1000),
                    ('1681', '',      0,    0,    0,   50,    0,   50,    0,   50),
                    ('1091', '',     60,    0,    0,    0,   60,    0,   60,    0),
                    ('1623', '',      0,    0,    0,   80,    0,   80,    0,   80),
                    ('2673', '',    300,    0,    0,    0,  300,    0,  300,    0),
                    ('2965', '',      0,    0,    0,  100,    0,  100,    0,  100),
                    ('331',  '',      0,    0,  400,    0,  400,    0,  400,    0),
                    ('393',  '',      0,    0,    0,   40,    0,   40,    0,   40),
                    ('455',  '',      0,    0,    0,   15,    0,   15,    0,   15),
                    ('462',  '',      0,    0,    0,   25,    0,   25,    0,   25),
                    ('5193', '',      0,    0,    0,   70,    0,   70,    0,   70),
                    ('694',  '',      0,    0,  100,  100,  100,  100,    0,    0)]
VECHE = [('1012', '',      0,  200,    0,    0,    0,  200,    0,  200),
         ('5121', '',    400,    0, 5100, 4500, 5500, 4500, 1000,    0),
         ('607',  '',      0,    0, 4500, 4500, 4500, 4500,    0,    0),
         ('707',  '',      0,    0, 4000, 4000, 4000, 4000,    0,    0)]

aici = os.path.dirname(os.path.abspath(__file__))
for nume, randuri in (('balanta_ultima', ULTIMA), ('balanta_conturi', CONTURI), ('balanta_veche', VECHE)):
    t = dbf.Table(os.path.join(aici, nume + '.dbf'), CAMPURI, dbf_type='db3')
    t.open(dbf.READ_WRITE)
    for r in randuri:
        t.append(r)
    t.close()

t = dbf.Table(os.path.join(aici, 'firma.dbf'),
              'denfir C(40); judet C(20); codjud C(2); loca C(30); strada C(30); nr C(6); bloc C(6); '
              'sc C(4); et C(4); ap C(4); sector C(2); cp C(6); telefon C(15); nrregcom C(15); '
              'caen C(4); denprop C(40); activitate C(60); capsoc N(12,0)', dbf_type='db3')
t.open(dbf.READ_WRITE)
t.append(('CALCUL TEST SRL', 'Cluj', '12', 'Cluj-Napoca', 'Lunga', '1', '', '', '', '', '', '400001',
          '', 'J12/1/2020', '4791', 'societate privata', 'Comert', 200))
t.close()
