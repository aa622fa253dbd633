CREATE TABLE GdsInfo (
  Id integer PRIMARY KEY,
  GdsBasisId integer,
  WarnHighProf integer,
  WarnHighDep integer,
  WarnLowProf integer,
  WarnLowDep integer,
  WarnDayDep integer,
  WarnDayProf integer,
  Note varchar,
  Status smallint,
  DepId integer,
  SaveLocation integer,
  SaveCondition smallint,
  LimitOne smallint
);
