CREATE TABLE InfComplexRel (
  Id bigint PRIMARY KEY,
  RelId varchar,
  Type smallint,
  SoftId integer,
  Description varchar,
  MainId varchar
);
