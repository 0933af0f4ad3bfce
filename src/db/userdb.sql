-- userdb.s3db: accounts, students, rules (element) of a topic, the knowledge model (elknow),
-- exercises and the students' answers (curwork). element, elknow and stud are joined with
-- NATURAL JOIN, so they share no column names but elementid and studid. DOUBLE, not REAL,
-- so that Mono.Data.Sqlite reads prob and weight as double, as Form_simulate casts them.
CREATE TABLE user (userid INTEGER PRIMARY KEY, login TEXT NOT NULL UNIQUE, pwd TEXT NOT NULL, userrole TEXT NOT NULL);
CREATE TABLE stud (studid INTEGER PRIMARY KEY, userid INTEGER NOT NULL REFERENCES user(userid),
  spec TEXT, native TEXT, foreign1 TEXT, foreign2 TEXT, desiredlevel DOUBLE);
-- requires: the rules needed first, as R001R002
CREATE TABLE element (elementid INTEGER PRIMARY KEY, topicid INTEGER NOT NULL, rulename TEXT,
  weight DOUBLE NOT NULL, requires TEXT NOT NULL DEFAULT '');
-- forgetrate -1: never practised
CREATE TABLE elknow (elementid INTEGER NOT NULL REFERENCES element(elementid), studid INTEGER NOT NULL REFERENCES stud(studid),
  prob DOUBLE NOT NULL DEFAULT 0, forgetrate DOUBLE NOT NULL DEFAULT -1, PRIMARY KEY (elementid, studid));
-- wordid: tnoun.id of poldbv01; extype 1..4 as Form_preloaded names them
CREATE TABLE exercise (exerciseid INTEGER PRIMARY KEY, elementid INTEGER NOT NULL REFERENCES element(elementid),
  wordid INTEGER, extype INTEGER, numberofvariants INTEGER, timegiven INTEGER);
CREATE TABLE curwork (answerid INTEGER PRIMARY KEY, userid INTEGER NOT NULL, start TEXT, end TEXT,
  question TEXT, rightansw TEXT, studansw TEXT);

INSERT INTO user (userid, login, pwd, userrole) VALUES (1, 'teacher', 'teacher', 'teacher'), (2, 'student', 'student', 'student');
INSERT INTO stud (studid, userid, spec, native, foreign1, foreign2, desiredlevel)
  VALUES (1, 2, 'Філологія', 'українська', 'польська', 'англійська', 0.75);

INSERT INTO element (elementid, topicid, rulename, weight, requires) VALUES
  (1, 1, 'Родовий відмінок однини чоловічого роду: -a / -u', 0.3, ''),
  (2, 1, 'Знахідний відмінок однини жіночого роду: -ę', 0.2, ''),
  (3, 1, 'Місцевий відмінок однини: -e з чергуванням приголосних', 0.2, 'R001'),
  (4, 1, 'Давальний відмінок однини: -owi, -u, -e', 0.15, 'R001R002'),
  (5, 1, 'Кличний відмінок однини', 0.15, 'R003');
INSERT INTO elknow (elementid, studid, prob, forgetrate) VALUES (1, 1, 0, -1), (2, 1, 0, -1), (3, 1, 0, -1), (4, 1, 0, -1), (5, 1, 0, -1);

INSERT INTO exercise (elementid, wordid, extype, numberofvariants, timegiven) VALUES
  (1, 1, 1, 1, 30), (2, 3, 2, 3, 45), (3, 7, 3, 1, 60), (4, 5, 4, 2, 30);
