CREATE TABLE InfoProf (
  Id integer PRIMARY KEY,
  DepId integer,
  HspId integer,
  Name varchar,
  Status smallint,
  InspType smallint,
  FlagVirtual smallint
);
