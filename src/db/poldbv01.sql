-- poldbv01.s3db: Polish nouns with their case forms and marks, adjectives, and the chains of
-- transformations (ttransf) that lead from a noun's stem to a case form (tnounchain).
-- Columns are named by case code: sg/pl + N G D A I L V. A plurale tantum has an empty sgN;
-- a form with two accepted variants is written "A, B".
CREATE TABLE tnoun (id INTEGER PRIMARY KEY, sgN TEXT NOT NULL DEFAULT '', sgG TEXT, sgD TEXT, sgA TEXT, sgI TEXT, sgL TEXT, sgV TEXT,
  plN TEXT, plG TEXT, plD TEXT, plA TEXT, plI TEXT, plL TEXT, plV TEXT, gender TEXT, anim INTEGER, person INTEGER);
CREATE TABLE tadj (id INTEGER PRIMARY KEY, sgMN TEXT NOT NULL, sgFN TEXT, sgNN TEXT);
-- chain: ttransf ids in the order they apply, separated by spaces
CREATE TABLE ttransf (id TEXT PRIMARY KEY, name TEXT NOT NULL, descr TEXT);
CREATE TABLE tnounchain (id INTEGER PRIMARY KEY, nounid INTEGER NOT NULL REFERENCES tnoun(id), GM TEXT NOT NULL, chain TEXT NOT NULL);

INSERT INTO tnoun (id, sgN, sgG, sgD, sgA, sgI, sgL, sgV, plN, plG, plD, plA, plI, plL, plV, gender, anim, person) VALUES
  (1, 'kot', 'kota', 'kotu', 'kota', 'kotem', 'kocie', 'kocie', 'koty', 'kotów', 'kotom', 'koty', 'kotami', 'kotach', 'koty', 'm', 1, 0),
  (2, 'dom', 'domu', 'domowi', 'dom', 'domem', 'domu', 'domu', 'domy', 'domów', 'domom', 'domy', 'domami', 'domach', 'domy', 'm', 0, 0),
  (3, 'kobieta', 'kobiety', 'kobiecie', 'kobietę', 'kobietą', 'kobiecie', 'kobieto', 'kobiety', 'kobiet', 'kobietom', 'kobiety', 'kobietami', 'kobietach', 'kobiety', 'f', 1, 1),
  (4, 'okno', 'okna', 'oknu', 'okno', 'oknem', 'oknie', 'okno', 'okna', 'okien', 'oknom', 'okna', 'oknami', 'oknach', 'okna', 'n', 0, 0),
  (5, 'student', 'studenta', 'studentowi', 'studenta', 'studentem', 'studencie', 'studencie', 'studenci', 'studentów', 'studentom', 'studentów', 'studentami', 'studentach', 'studenci', 'm', 1, 1),
  (6, 'książka', 'książki', 'książce', 'książkę', 'książką', 'książce', 'książko', 'książki', 'książek', 'książkom', 'książki', 'książkami', 'książkach', 'książki', 'f', 0, 0),
  (7, 'miasto', 'miasta', 'miastu', 'miasto', 'miastem', 'mieście', 'miasto', 'miasta', 'miast', 'miastom', 'miasta', 'miastami', 'miastach', 'miasta', 'n', 0, 0),
  (8, 'noc', 'nocy', 'nocy', 'noc', 'nocą', 'nocy', 'nocy', 'noce', 'nocy', 'nocom', 'noce', 'nocami', 'nocach', 'noce', 'f', 0, 0),
  (9, 'pies', 'psa', 'psu', 'psa', 'psem', 'psie', 'psie', 'psy', 'psów', 'psom', 'psy', 'psami', 'psach', 'psy', 'm', 1, 0),
  (10, 'człowiek', 'człowieka', 'człowiekowi', 'człowieka', 'człowiekiem', 'człowieku', 'człowieku, człowiecze', 'ludzie', 'ludzi', 'ludziom', 'ludzi', 'ludźmi', 'ludziach', 'ludzie', 'm', 1, 1),
  (11, '', '', '', '', '', '', '', 'drzwi', 'drzwi', 'drzwiom', 'drzwi', 'drzwiami', 'drzwiach', 'drzwi', 'pl.t.', 0, 0);

INSERT INTO tadj (id, sgMN, sgFN, sgNN) VALUES
  (1, 'dobry', 'dobra', 'dobre'), (2, 'nowy', 'nowa', 'nowe'), (3, 'duży', 'duża', 'duże'), (4, 'mały', 'mała', 'małe'), (5, 'polski', 'polska', 'polskie');

INSERT INTO ttransf (id, name, descr) VALUES
  ('T1', 'Закінчення -a', 'До основи додається закінчення -a (kot → kota).'),
  ('T2', 'Закінчення -u', 'До основи додається закінчення -u (dom → domu).'),
  ('T3', 'Закінчення -e', 'До основи додається закінчення -e (місцевий і кличний відмінки однини).'),
  ('T4', 'Закінчення -ę', 'Закінчення -a змінюється на -ę (kobieta → kobietę).'),
  ('T5', 'Чергування t : ć', 'Кінцеве t основи перед -e пом''якшується і пишеться ci (kot → kocie).'),
  ('T6', 'Чергування st : ść', 'Кінцеве st основи перед -e пом''якшується і пишеться ści (miasto → mieście).'),
  ('T7', 'Чергування a : e', 'Голосний a основи переходить у e перед м''яким приголосним (miast- → miest-).'),
  ('T8', 'Випадне e', 'Голосний e останнього складу основи випадає (pies → ps-).'),
  ('T9', 'Чергування s : ś', 'Кінцеве s основи перед -e пом''якшується і пишеться si (ps- → psie).');

INSERT INTO tnounchain (nounid, GM, chain) VALUES
  (1, 'sgG', 'T1'), (1, 'sgL', 'T5 T3'), (1, 'sgV', 'T5 T3'),
  (2, 'sgG', 'T2'),
  (3, 'sgA', 'T4'), (3, 'sgD', 'T5 T3'), (3, 'sgL', 'T5 T3'),
  (7, 'sgL', 'T7 T6 T3'),
  (9, 'sgG', 'T8 T1'), (9, 'sgL', 'T8 T9 T3'), (9, 'sgV', 'T8 T9 T3');
