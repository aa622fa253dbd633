CREATE TABLE KnowledgeMediGerm (
  Id bigint PRIMARY KEY,
  GermId integer,
  MediId integer,
  Content varchar
);
