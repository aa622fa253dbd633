CREATE TABLE InfBasRel (
  Id bigint PRIMARY KEY,
  RelId varchar,
  Type smallint,
  SoftId integer,
  Description varchar
);
