CREATE TABLE InfDictRel (
  Id bigint PRIMARY KEY,
  RelId varchar,
  Type smallint,
  SoftId integer,
  Description varchar,
  MainId bigint
);
