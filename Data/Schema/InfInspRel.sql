CREATE TABLE InfInspRel (
  Id bigint PRIMARY KEY,
  RelId varchar,
  Type smallint,
  SoftId integer,
  CreateTime timestamp
);
